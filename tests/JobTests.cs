/*
 * xUnit tests drive the example host's scene frame by frame and check the result through object
 * positions, scales and captured console output. They cover the title and subtitle resting places,
 * a popup growing and spawning its buttons, and each button's effect when held and released.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
	/// <summary>
	/// Gives null when no object has the name, and throws if two objects share it.
	/// </summary>
	static Transform Find(string name) => GameObject.all.SingleOrDefault(o => o.name == name)?.GetComponent<Transform>();

	System.IO.StringWriter log = new();

	/// <summary>
	/// xUnit builds a new instance for each test, so log holds only that test's Debug.Log output.
	/// </summary>
	public JobTests() => System.Console.SetOut(log);

	[Fact]
	public void TitleAndSubtitleSlideInAndRest()
	{
		Program.Open("Prompt", 0);
		Assert.Equal(new Vector3(0, 3, 40), Find("Title").position);
		Assert.Equal(new Vector3(0, 2.2f, 40), Find("Subtitle").position);
	}

	[Fact]
	public void PopupGrowsThenSpawnsItsButtonsOnceRaisedByDeltaY()
	{
		Program.Open("Prompt2", 2);
		Program.Play(20);
		var prompt = Find("Prompt2(Clone)");
		Assert.Equal(new Vector3(0.58f, 0.58f, 1), prompt.localScale);
		Assert.Equal(1, prompt.GetComponent<SpriteRenderer>().color.a);
		Program.Play(40);
		Assert.Equal("End !\n", log.ToString());
		Assert.Equal(new Vector3(0.45f, 0.45f, 1), Find("Menu(Clone)").localScale);
		// The templates sit at y -1 for the button and 0 for the popup, so with deltaY 2 the
		// expected values are each template's y plus 2.
		Assert.Equal(new[] { 1f, 2 }, new[] { Find("Menu(Clone)").position.y, prompt.position.y });
	}

	[Theory]
	[InlineData("Prompt", "Yes", -1, -1, 1.2f, "Play tap\nQuit\n")]
	[InlineData("Prompt", "No", 1, -1, 1.2f, "Play tap\n")]
	[InlineData("Prompt2", "Again", -1, 1, 0.6f, "Play tap\n")]
	[InlineData("Prompt2", "Menu", 1, 1, 0.6f, "Play tap\nLoadLevel 0\n")]
	[InlineData("Prompt", "Yes", 0, -1, 0.9f, "")]
	public void HeldButtonGrowsThenActsAndClosesEveryPopup(string popup, string button, float x, float y, float held, string said)
	{
		Program.Open(popup, 2);
		Program.Play(45);
		Program.Press(x, y, TouchPhase.Began, TouchPhase.Stationary);
		Assert.Equal(held, Find(button + "(Clone)").localScale.x);
		Program.Press(x, y, TouchPhase.Ended);
		Program.Play(20);
		Assert.Equal("End !\n" + said, log.ToString());
		// A popup and its two buttons give 3 when nothing acted, and 0 once a button has closed
		// every popup.
		Assert.Equal(said == "" ? 3 : 0, GameObject.all.Count(o => o.GetComponent<PromptScript>() != null));
		// Only the Again case expects the House to be gone.
		Assert.Equal(button != "Again", Find("House") != null);
	}
}

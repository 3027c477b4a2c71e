/*
 * xUnit tests that build the scene with Program.Scene, drive it with Program.Swipe or single
 * Program.Frame calls, then check which grid cell the piece sits on and which hints are active.
 * Cells use Scene's 3x3 numbering, with 0 at top left and 4 at the centre. Swipe y grows upward,
 * so 200,100 to 210,300 is an upward swipe from cell 5 to cell 2.
 */
using UnityEngine;
using Xunit;

public class HelpControllerTests
{
	static void AssertAt(HelpController help, int cell, GameObject hint)
	{
		Assert.True(help.transform.position == help.target[cell].position);
		Assert.True(hint.activeSelf);
	}

	[Fact]
	public void TutorialMovesThroughFourSwipesThenShowsOk()
	{
		HelpController help = Program.Scene();
		Program.Swipe(help, 100, 100, 300, 110);
		AssertAt(help, 5, help.up);
		Assert.False(help.right.activeSelf);
		Program.Swipe(help, 200, 100, 210, 300);
		AssertAt(help, 2, help.left);
		Assert.False(help.up.activeSelf);
		Program.Swipe(help, 300, 200, 100, 190);
		AssertAt(help, 1, help.down);
		Assert.False(help.left.activeSelf);
		Program.Swipe(help, 200, 300, 205, 100);
		AssertAt(help, 4, help.ok);
		Assert.False(help.tutorial.activeSelf);
	}

	/// <summary>
	/// The three cases are a tap, a diagonal drag of 100 on both axes, and an up swipe while only
	/// the right hint shows; each must leave the piece on cell 4.
	/// </summary>
	[Theory]
	[InlineData(50, 50, 50, 50)]
	[InlineData(0, 0, 100, 100)]
	[InlineData(100, 100, 100, 300)]
	public void TapDiagonalOrOutOfTurnSwipeDoesNothing(float x1, float y1, float x2, float y2)
	{
		HelpController help = Program.Scene();
		Program.Swipe(help, x1, y1, x2, y2);
		AssertAt(help, 4, help.right);
		Assert.False(help.up.activeSelf);
	}

	[Fact]
	public void PieceMovesAtSpeedInFixedSteps()
	{
		HelpController help = Program.Scene();
		Program.Frame(help, true, false, 100, 100);
		Program.Frame(help, false, true, 300, 100);
		for (int i = 0; i < 4; i++)
		{
			Program.Frame(help, false, false, 300, 100);
		}
		Assert.Equal(1.4f, help.transform.position.x, 4);
	}

	[Fact]
	public void BackLoadsStartScene()
	{
		Program.Scene().BackOnClick();
		Assert.Equal("Start", Application.loadedLevelName);
	}
}

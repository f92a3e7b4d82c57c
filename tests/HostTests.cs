using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs that the host joins: the menu, the fields, firing, moving and the colour changes.
/// </summary>
public class HostTests : GameTest
{
	[Fact]
	public void MenuKeepsThirtyCharactersHidesTheFieldOnReturnAndStartsLevelOne()
	{
		// Forty characters are typed, and the assertion expects the name cut to thirty.
		GUI.typed = new string('x', 40);
		Engine.Frame();
		Assert.Equal(new string('x', 30), MainMenuController.EnterTextbox);
		Event.current.keyCode = KeyCode.Return;
		// Frame resets keyCode after OnGUI, so Return acts for one frame only. The next frame
		// draws anew, and GUI.field stays null when no text field was drawn.
		Engine.Frame();
		Engine.Frame();
		Assert.Null(GUI.field);
		GUI.click = "START";
		Engine.Frame();
		// LoadLevel only marks the load, and Frame carries it out at its end, so one frame is
		// enough.
		Assert.Equal(1, Engine.level);
	}

	[Theory]
	[InlineData(1, "Blue 6, Green 12, Orange 6")]
	[InlineData(2, "Blue 15, Green 15, Red 15, Yellow 15")]
	[InlineData(3, "Blue 21, Green 21, Red 21, Yellow 21")]
	public void EachLevelsGeneratorBuildsItsCylindersUnderIt(int level, string cylinders)
	{
		Play(level);
		Transform field = Engine.objects.Single(o => o.name == "Field").transform;
		string built = string.Join(", ", field.Cast<Transform>().GroupBy(t => t.gameObject.tag).OrderBy(g => g.Key).Select(g => g.Key + " " + g.Count()));
		Assert.Equal(cylinders, built);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void HoldingSpaceOneSecondFiresOneBulletUpAtThirtyOnRelease(int level)
	{
		Play(level);
		// One second is 50 frames. The shot leaves on release, in the frame where GetKeyUp finds
		// space among last frame's keys but not this frame's.
		Input.held.Add("space");
		Engine.Run(1);
		Assert.DoesNotContain(Engine.objects, o => o.name.StartsWith("Bullet"));
		Input.held.Clear();
		Engine.Frame();
		GameObject bullet = Assert.Single(Engine.objects, o => o.name.StartsWith("Bullet"));
		Assert.Equal(30, bullet.rigidbody.velocity.y, 3);
		Assert.Equal(0, bullet.rigidbody.velocity.x);
	}

	[Theory]
	[InlineData(1, 1, 12)]
	[InlineData(3, -1, -12)]
	public void HoldingAMovePastTheEdgeLeavesTheCannonAtIt(int level, float axis, float edge)
	{
		Play(level);
		Input.axes["Horizontal"] = axis;
		Engine.Run(1);
		Input.axes.Clear();
		Engine.Frame();
		Assert.Equal(edge, Cannon().transform.position.x);
	}

	[Theory]
	[InlineData("Green")]
	[InlineData("Red")]
	[InlineData("Yellow")]
	public void AFallingCylinderColoursTheCannonFirstThenSecondMaterial(string colour)
	{
		Play(2);
		Rigidbody cylinder = Tagged(colour)[0].rigidbody;
		cylinder.isKinematic = false;
		foreach(string shown in new string[] { colour + " A", colour + " B" })
		{
			// Starting 3 units above and falling at 9.81, the cylinder comes within 1 unit after
			// about 0.64 s, inside the 1 s run. Moving it back past 1 unit ends the contact, so
			// the second drop counts anew.
			cylinder.transform.position = Cannon().transform.position + Vector3.up * 3;
			cylinder.velocity = new Vector3(0, 0, 0);
			Engine.Run(1);
			Assert.Equal(shown, Cannon().renderer.material.name);
		}
	}

	[Fact]
	public void AfterTheDelayTheBorderPiecesShowOneOfItsFirstTwoMaterials()
	{
		Play(1);
		Engine.Run(1);
		ScreenBorderController border = (ScreenBorderController)Engine.objects.Single(o => o.name == "ScreenBorder").GetComponent(typeof(ScreenBorderController));
		Material shown = Assert.Single(border.transform.Cast<Transform>().Select(t => t.renderer.material).Distinct());
		Assert.Contains(shown, border.arrayScreenBorderMaterial.Take(2));
	}
}

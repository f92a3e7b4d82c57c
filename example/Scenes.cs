/*
 * Builds each scene from code for the host and the tests: a camera, then by build index the menu
 * or a level's bullet, cannon, cylinder generator and border. Bullets, cylinders and the pickup
 * are made as prefabs, kept out of the scene, and handed to the scripts' fields to clone. The
 * cannon, field, border and camera join the scene at once.
 */
using UnityEngine;

/// <summary>
/// The host's scene builders, standing in for the four Unity scenes: 0 the main menu, 1 to 3 the
/// levels. Each makes the objects its scene needs, with the fields that the scripts read.
/// </summary>
public static class Scenes
{
	public static void Build(int index)
	{
		// Every index gets the camera, so an index past 3 yields a scene with the camera alone.
		new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		switch(index)
		{
			case 0:
				new GameObject("Menu").AddComponent<MainMenuController>().theme = new GUISkin();
				break;
			case 1:
				LevelOne();
				break;
			case 2:
				LevelTwo();
				break;
			case 3:
				LevelThree();
				break;
		}
	}

	private static void LevelOne()
	{
		GameObject bullet = Bullet();
		bullet.AddComponent<BulletController>();
		GameObject cannon = Cannon();
		// The shooting controller must be the cannon's first script, because GameTest.Shooting
		// takes the first MonoBehaviour on the cannon to reach the level's score, life and bullet
		// fields.
		CanonShootingController shooting = cannon.AddComponent<CanonShootingController>();
		// This is the prefab's Rigidbody, not its GameObject, so Instantiate returns the clone's
		// Rigidbody, found at the same component index.
		shooting.bullet = bullet.rigidbody;
		shooting.Gametheme = new GUISkin();
		// Level one has no movement class of its own; level two's does that job.
		cannon.AddComponent<LevelTwoCanonController>();
		CylinderGenerator field = new GameObject("Field").AddComponent<CylinderGenerator>();
		field.GreenCylinder = Green();
		field.BlueCylinder = Cylinder("Blue");
		field.OrangeCylinder = Cylinder("Orange");
		Border();
	}

	private static void LevelTwo()
	{
		GameObject bullet = Bullet();
		LevelTwoBulletController bulletController = bullet.AddComponent<LevelTwoBulletController>();
		bulletController.materialsArray = Materials("Bullet");
		bulletController.SpecialPoints = SpecialPoints();
		GameObject cannon = Cannon();
		LevelTwoCanonShootingController shooting = cannon.AddComponent<LevelTwoCanonShootingController>();
		shooting.bullet = bullet.rigidbody;
		shooting.Gametheme = new GUISkin();
		cannon.AddComponent<LevelTwoCanonController>();
		LevelTwoCylinderGenerator field = new GameObject("Field").AddComponent<LevelTwoCylinderGenerator>();
		field.LvGreenCylinder = Green();
		field.LvBlueCylinder = Cylinder("Blue");
		field.LvRedCylinder = Red();
		field.LvYellowCylinder = Yellow();
		Border();
	}

	private static void LevelThree()
	{
		GameObject bullet = Bullet();
		LevelThreeBulletController bulletController = bullet.AddComponent<LevelThreeBulletController>();
		bulletController.materialsArray = Materials("Bullet");
		bulletController.SpecialPoints = SpecialPoints();
		GameObject cannon = Cannon();
		LevelThreeCanonShootingController shooting = cannon.AddComponent<LevelThreeCanonShootingController>();
		shooting.bullet = bullet.rigidbody;
		shooting.Gametheme = new GUISkin();
		cannon.AddComponent<LevelThreeCanonController>();
		LevelThreeCylinderGenerator field = new GameObject("Field").AddComponent<LevelThreeCylinderGenerator>();
		field.materials = Materials("Field");
		field.LvGreenCylinder = Green();
		field.LvBlueCylinder = Cylinder("Blue");
		field.LvRedCylinder = Red();
		field.LvYellowCylinder = Yellow();
		Border();
	}

	/// <summary>
	/// Two blank placeholder materials named after their owner.
	/// </summary>
	private static Material[] Materials(string owner)
	{
		return new Material[] { new Material(owner + " A"), new Material(owner + " B") };
	}

	/// <summary>
	/// An object with a renderer and a body, tagged, in the scene or kept out of it as a prefab.
	/// </summary>
	private static GameObject Body(string name, string tag, bool kinematic, bool prefab)
	{
		// With prefab true the object is left out of Engine.objects, so no frame sends it messages
		// or moves it until it is cloned.
		GameObject body = new GameObject(name, prefab);
		body.tag = tag;
		body.AddComponent<Renderer>().material = new Material(name);
		body.AddComponent<Rigidbody>().isKinematic = kinematic;
		return body;
	}

	private static GameObject Cannon()
	{
		// The cannon is kinematic, so the physics step never moves it, yet a non-kinematic body
		// within 1 unit still touches it. The tests and PrintScreen find it by the Player tag.
		GameObject cannon = Body("Cannon", "Player", true, false);
		cannon.transform.position = new Vector3(0, -8, 5);
		return cannon;
	}

	private static GameObject Bullet()
	{
		GameObject bullet = Body("Bullet", "Untagged", false, true);
		// Without gravity the physics step leaves a clone's velocity as it is, so a shot flies in
		// a straight line.
		bullet.rigidbody.useGravity = false;
		return bullet;
	}

	private static Rigidbody SpecialPoints()
	{
		GameObject pickup = Body("SpecialPoints", "SpecialScore", true, true);
		pickup.AddComponent<SpecialPointsController>();
		return pickup.rigidbody;
	}

	private static Rigidbody Cylinder(string colour)
	{
		// The tag is the colour, such as Blue, which the bullet scripts test. The cylinder is
		// kinematic, so it hangs still until a hit frees it.
		return Body(colour + "Cylinder", colour, true, true).rigidbody;
	}

	private static Rigidbody Green()
	{
		Rigidbody cylinder = Cylinder("Green");
		// This gives the materials Green A and Green B, the names the colour test expects to see
		// on the cannon, in that order.
		cylinder.gameObject.AddComponent<GreenCylinderController>().materials = Materials("Green");
		return cylinder;
	}

	private static Rigidbody Red()
	{
		Rigidbody cylinder = Cylinder("Red");
		cylinder.gameObject.AddComponent<RedCylinderController>().materials = Materials("Red");
		return cylinder;
	}

	private static Rigidbody Yellow()
	{
		Rigidbody cylinder = Cylinder("Yellow");
		cylinder.gameObject.AddComponent<YellowCylinderController>().materials = Materials("Yellow");
		return cylinder;
	}

	/// <summary>
	/// The screen border: four pieces under one ScreenBorderController.
	/// </summary>
	private static void Border()
	{
		GameObject border = new GameObject("ScreenBorder");
		ScreenBorderController controller = border.AddComponent<ScreenBorderController>();
		controller.arrayScreenBorderMaterial = Materials("Border");
		// With a delay of 1, the border test runs 50 frames of 0.02 s before it reads the pieces'
		// materials.
		controller.delay = 1;
		foreach(string side in new string[] { "Top", "Bottom", "Left", "Right" })
		{
			GameObject piece = new GameObject(side);
			// Each piece starts with no material, so PrintScreen's material?.name prints nothing
			// until one is set.
			piece.AddComponent<Renderer>();
			piece.transform.parent = border.transform;
		}
	}
}

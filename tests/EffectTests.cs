using UnityEngine;
using Xunit;

public class EffectTests : SceneTest
{
	[Fact]
	public void SquaresShowFromOneAndAHalfDownToOnePointTwoSecondsOfTheTimer ()
	{
		SquareFadeinout fade = Make ("Lights").AddComponent<SquareFadeinout> ();
		GameObject[] squares = new GameObject[11];
		for (int i = 0; i < squares.Length; i++)
			typeof(SquareFadeinout).GetField ("Square" + (i + 1)).SetValue (fade, squares [i] = Make ("Square", active: false));
		EngineHost.Run (0.4f);
		Assert.All (squares, square => Assert.False (square.activeSelf));
		EngineHost.Run (0.2f);
		Assert.All (squares, square => Assert.True (square.activeSelf));
		Assert.True (fade.Lightsout);

		EngineHost.Run (0.3f);
		Assert.All (squares, square => Assert.False (square.activeSelf));
		Assert.False (fade.Lightsout);
		Assert.InRange (fade.timer, 1.5f, 2f);
	}

	[Fact]
	public void TurretTurns500DegreesASecondAboutTheDownAxis ()
	{
		GameObject turret = Make ("Turret");
		turret.AddComponent<TurretRotation> ();
		EngineHost.Run (0.1f);
		// 50 degrees about the down axis turn forward towards -x.
		Assert.Equal (-0.766f, turret.transform.forward.x, 3);
		Assert.Equal (0.643f, turret.transform.forward.z, 3);
	}
}

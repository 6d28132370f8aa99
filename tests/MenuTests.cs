/*
 * Checks the main menu right after startup: the boot output requests the MENU_page ad, fshare is
 * hidden, and iTween scales Achievements up to 1 while TweenCamera moves right.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MainMenuAsksForTheAdPageHidesTheShareButtonAndTweensIn ()
	{
		Assert.Contains ("[ad] runActions MENU_page 1", booted);
		Assert.False (FBLoginButton.instance.fshare.activeSelf);
		GameObject achievements = Find ("Achievements");
		Assert.NotNull (achievements.GetComponent<iTween> ());
		Assert.True (achievements.transform.localScale.x < 0.5f);
		float cameraX = Find ("TweenCamera").transform.position.x;
		Assert.True (cameraX > 0f);
		Run ("wait 1");
		Assert.Null (achievements.GetComponent<iTween> ());
		Assert.Equal (1f, achievements.transform.localScale.x, 3);
		Assert.True (Find ("TweenCamera").transform.position.x > cameraX);
	}
}

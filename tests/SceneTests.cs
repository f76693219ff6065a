/*
 * Checks the example scene through what it shows: seahorse clip, skin and mesh buttons, turning,
 * zombie clips, the player's slash and run, and the ad calls. xUnit makes a new SceneTests for
 * each test, so each test gets a freshly built Scene whose constructor empties both ad logs.
 * Frames runs the same line several times and records one shown value after each frame.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, since the stand-ins hold static state.
public class SceneTests
{
	Scene scene = new Scene();

	string[] Frames(string line, int count, Func<string> shown)
	{
		return Enumerable.Range(0, count).Select(frame =>
		{
			scene.Frame(line);
			return shown();
		}).ToArray();
	}

	string Clip()
	{
		return scene.seahorse.transform.animation.playing;
	}

	string Skin()
	{
		return scene.seahorse.transform.renderer.material.name;
	}

	[Fact]
	public void ClipsPlayOnLayerOneOverSeahorseAndStepForwardWrappingToIdle1()
	{
		Transform seahorse = scene.seahorse.transform;
		string[] clips = "idle1 idle1flow idle2 idle2flow swim1 swim1flow swim2start swim2 swim2stop swim2flow turnaround turnaroundflow attack hit die".Split(' ');
		Assert.All(clips, clip => Assert.Equal(1, seahorse.animation[clip].layer));
		Assert.All(clips, clip => Assert.Equal(new[] { seahorse }, seahorse.animation[clip].mixingTransforms));
		// Fifteen clicks on the forward button step through the fourteen clips after idle1, then
		// wrap back to idle1.
		Assert.Equal(clips.Skip(1).Append("idle1"), Frames("click 250 25", 15, Clip));
	}

	[Fact]
	public void ClipsStepBackWrappingFromOneToDie()
	{
		Assert.Equal(new[] { "die", "hit" }, Frames("click 550 25", 2, Clip));
	}

	[Fact]
	public void SkinsStartGreenAndStepForwardWrappingToGreen()
	{
		Assert.Equal("green", Skin());
		Assert.Equal("green2 blue blue2 red red2 yellow yellow2 green".Split(' '), Frames("click 250 525", 8, Skin));
	}

	[Fact]
	public void SkinsStepBackWrappingFromGreenToYellow2()
	{
		Assert.Equal(new[] { "yellow2", "yellow" }, Frames("click 250 575", 2, Skin));
	}

	[Fact]
	public void MeshButtonTogglesLowAndFullMeshAndReloadButtonBuildsTheSceneAnew()
	{
		Assert.Equal(new[] { "seahorselow", "seahorse", "seahorselow" }, Frames("click 650 525", 3, () => scene.seahorse.transform.GetComponent<SkinnedMeshRenderer>().sharedMesh.name));
		// string.Format writes a null clip as empty text, so "seahorse clip ," means that nothing
		// is playing after the reload.
		Assert.StartsWith("level 0 loaded anew | seahorse clip , skin green, mesh seahorse,", scene.Frame("click 650 575"));
	}

	[Fact]
	public void DownAndLeftTurnAboutLocalXAndWorldYAndUpAndRightTurnBack()
	{
		// Holding "down left" for a single frame turns the seahorse off the Z axis. "up right"
		// turns it back, and -? allows for negative zeros.
		Assert.Contains("facing <0.32, -0.34, 0.88>", scene.Frame("down left"));
		Assert.Matches("facing <-?0.00, -?0.00, 1.00>", scene.Frame("up right"));
	}

	[Fact]
	public void ZombieKeepsItsClipWhileItPlaysAndPlaysAnyClipOnceEnded()
	{
		Func<string> clip = () => scene.zombie.transform.animation.playing;
		string first = Frames("", 1, clip)[0];
		Assert.All(Frames("", 20, clip), playing => Assert.Equal(first, playing));
		// "end" stops the zombie's clip before each Update. Across 60 frames the test expects all
		// three clips to appear.
		Assert.Equal(new[] { "bite", "fall", "walk" }, Frames("end", 60, clip).Distinct().OrderBy(name => name));
	}

	[Fact]
	public void SlashHitsAtThePlayerAndIsClearedOnlyInTheSlashToRunTransition()
	{
		Transform player = scene.player.transform;
		player.position = new UnityEngine.Vector3(1, 2, 3);
		player.Rotate(new UnityEngine.Vector3(0, 30, 0));
		scene.Frame("slash");
		// The player's children[0] is PlayerRotation, so the first hit added is at index 1.
		Transform hit = player.children[1];
		Assert.Equal(new object[] { "Hit(Clone)", player.position, player.localRotation, true }, new object[] { hit.gameObject.name, hit.position, hit.localRotation, player.audio.isPlaying });
		Assert.Equal(new[] { true, false }, new[] { scene.animator.GetBool("Slash"), scene.animator.GetBool("Run") });
		scene.Frame("run");
		Assert.Equal(new[] { false, true }, new[] { scene.animator.GetBool("Slash"), scene.animator.GetBool("Run") });
	}

	[Fact]
	public void BannerInitsThenSetsTestDevicesThenMakesASmartBannerAtBottomCentre()
	{
		// Start has already run in the Scene constructor, so these calls are logged before any
		// frame runs.
		Assert.Equal(new[] { "init(ca-app-pub-0000000000000000/0000000000)", "setTestDevices(TEST_DEVICE_ID_1,TEST_DEVICE_ID_2)", "createBanner(smartBanner, BottomCenter)" }, AdMobAndroid.calls);
	}

	[Fact]
	public void InterstitialIsCachedAtStartAndShownOnlyOnceDelayHasPassed()
	{
		Assert.Equal(new[] { "init(example-app-id, example-app-signature, True)", "cacheInterstitial(Default)" }, ChartboostAndroid.calls);
		// Each Frame empties the logs, so every result shows only that frame's calls. With Delay
		// at 2 and one second per frame, the show appears on the third frame.
		Assert.Equal(new[] { "", "", "cacheInterstitial(Default), showInterstitial(Default), cacheMoreApps()" }, new[] { "ad", "", "" }.Select(line => scene.Frame(line).Split("| ads ")[1]));
	}
}

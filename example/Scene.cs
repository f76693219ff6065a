/*
 * Builds a small scene of four GameObjects (seahorse, player, zombie, ads) with scripts attached
 * and drives it one text line per frame, reporting its state as a single line. Build creates the
 * objects, fills the scripts' asset fields by reflection and sends Start to all four. Frame turns
 * a line's words into pressed keys and an optional click, runs a few direct actions, then sends
 * FixedUpdate, Update, StepCoroutines and OnGUI to every object in that order. The engine, ad
 * plug-in logs, Time, Input and GUI are static, so each Frame resets the ad logs and advances time
 * before anything runs, and a requested level load rebuilds every object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Scene
{
	public GameObject seahorse, player, zombie, ads;
	public Animator animator;

	public Scene()
	{
		Screen.width = 1000;
		Screen.height = 600;
		AdMobAndroid.calls.Clear();
		ChartboostAndroid.calls.Clear();
		Build();
	}

	public static void Main()
	{
		Scene scene = new Scene();
		Console.WriteLine(scene.Describe());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine(scene.Frame(line));
		}
	}

	void Build()
	{
		seahorse = new GameObject("Seahorse");
		// The Animation must exist before the Fill calls below, because Fill registers
		// AnimationClip fields through script.animation, which would otherwise be null.
		seahorse.AddComponent<Animation>();
		SkinnedMeshRenderer skin = seahorse.AddComponent<SkinnedMeshRenderer>();
		Fill(seahorse.AddComponent<SeahorseAnimationsScript>());
		Fill(seahorse.AddComponent<SeahorseMaterialsScript>());
		skin.sharedMesh = Fill(seahorse.AddComponent<SeahorseMeshesScript>()).seahorse;
		Fill(seahorse.AddComponent<SeahorseRotationScript>());

		player = new GameObject("Player");
		player.AddComponent<AudioSource>();
		player.AddComponent<Ninja>().hitPrefab = new GameObject("Hit");
		Transform parent = player.transform;
		// Chains Player/PlayerRotation/PlayerMesh/Prisoner(MecAnim), each name nested in the
		// previous one, so the Animator ends up on the deepest object.
		foreach (string name in "PlayerRotation/PlayerMesh/Prisoner(MecAnim)".Split('/'))
		{
			GameObject child = new GameObject(name);
			child.transform.parent = parent;
			parent = child.transform;
		}
		animator = parent.gameObject.AddComponent<Animator>();

		zombie = new GameObject("Zombie");
		Animation zombieAnimation = zombie.AddComponent<Animation>();
		NPC npc = zombie.AddComponent<NPC>();
		// The zombie's Animation knows each clip under its own name, so "walk", "bite" and "fall"
		// can be looked up by name.
		npc.Clips = Array.ConvertAll(new[] { "walk", "bite", "fall" }, name => new AnimationClip { name = name });
		foreach (AnimationClip clip in npc.Clips)
		{
			zombieAnimation.AddClip(clip, clip.name);
		}

		ads = new GameObject("Ads");
		ads.AddComponent<BannerAdManager>();
		RSChartBoostManager chartboost = ads.AddComponent<RSChartBoostManager>();
		chartboost.AppID = "example-app-id";
		chartboost.AppSignature = "example-app-signature";
		chartboost.Delay = 2;
		// Start goes to the objects in the order seahorse, player, zombie, ads.
		Send("Start");
	}

	// Transform fields get the script's own; clip, material and mesh fields get blank assets named as the field.
	static T Fill<T>(T script) where T : MonoBehaviour
	{
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (field.FieldType == typeof(Transform))
			{
				field.SetValue(script, script.transform);
			}
			else if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
			{
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				asset.name = field.Name;
				field.SetValue(script, asset);
				if (asset is AnimationClip clip)
				{
					script.animation.AddClip(clip, asset.name);
				}
			}
		}
		return script;
	}

	/// <summary>
	/// Sends each message to all four objects before the next message starts, so every FixedUpdate
	/// has run before any Update.
	/// </summary>
	void Send(params string[] messages)
	{
		foreach (string message in messages)
		{
			foreach (GameObject gameObject in new[] { seahorse, player, zombie, ads })
			{
				gameObject.SendMessage(message);
			}
		}
	}

	public string Frame(string line)
	{
		AdMobAndroid.calls.Clear();
		ChartboostAndroid.calls.Clear();
		// Each frame counts as one second, so a WaitForSeconds of n seconds ends n frames after it
		// starts.
		Time.deltaTime = 1;
		Time.time += Time.deltaTime;
		// Empty words are dropped, so an empty line presses no keys and gives no click.
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		Input.keys = new HashSet<string>(words);
		int at = Array.IndexOf(words, "click");
		float x, y;
		// A click needs two numbers after "click": "click 250 25" gives (250, 25, 0), while "click
		// 250" or "click a b" gives no click.
		GUI.click = at >= 0 && at + 2 < words.Length && float.TryParse(words[at + 1], out x) && float.TryParse(words[at + 2], out y) ? new Vector3(x, y, 0) : null;
		if (Input.keys.Contains("slash"))
		{
			player.transform.GetComponent<Ninja>().KillZombie();
		}
		animator.transition = Input.keys.Contains("run") ? "Base.Slash -> Base.Run" : "";
		if (Input.keys.Contains("ad"))
		{
			ads.transform.GetComponent<RSChartBoostManager>().ShowAdDelayed();
		}
		if (Input.keys.Contains("end"))
		{
			zombie.transform.animation.Stop();
		}
		Send("FixedUpdate", "Update", "StepCoroutines", "OnGUI");
		// A negative level means no load was requested this frame. Otherwise the request is
		// cleared and the whole scene is rebuilt, but Time.time keeps running.
		if (Application.levelToLoad < 0)
		{
			return Describe();
		}
		Application.levelToLoad = -1;
		Build();
		return "level 0 loaded anew | " + Describe();
	}

	public string Describe()
	{
		Transform shown = seahorse.transform;
		// Rotates the unit Z axis by the seahorse's rotation, so the unrotated seahorse faces <0,
		// 0, 1>.
		System.Numerics.Vector3 facing = System.Numerics.Vector3.Transform(System.Numerics.Vector3.UnitZ, shown.localRotation.value);
		return string.Format("seahorse clip {0}, skin {1}, mesh {2}, facing {3} | ninja Slash {4}, Run {5}, hits {6}, sound {7} | zombie clip {8} | ads {9}",
			shown.animation.playing, shown.renderer.material.name, shown.GetComponent<SkinnedMeshRenderer>().sharedMesh.name, facing.ToString("F2"),
			animator.GetBool("Slash"), animator.GetBool("Run"), player.transform.children.Count - 1, player.transform.audio.isPlaying,
			zombie.transform.animation.playing, string.Join(", ", AdMobAndroid.calls.Concat(ChartboostAndroid.calls)));
	}
}

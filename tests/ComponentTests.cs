/*
 * Attaches single components to bare objects through Session commands and checks what they do. Do
 * runs text commands such as add, set, send, wait, mouse, timescale and quality, and returns
 * output that some tests search. Get and Obj fetch a component or game object by the object's
 * name. Each test opens its own Session in a using block, then reads results straight from the
 * components, materials, cameras and shader globals the commands touched.
 */
using UnityEngine;
using Xunit;

/// <summary>The components no scene holds, attached through the host as a user would.</summary>
public class ComponentTests
{
	[Fact]
	public void LanguagePopupListsTheLanguagesAndSwitchesThem ()
	{
		using Session s = new Session ();
		// The popup's items come out in the order of the languages list, and English, the first,
		// starts selected; choosing French then changes Localization.instance.
		s.Do ("add Lang Localization languages=English,French,German", "add Lang LanguageSelection");
		UIPopupList list = s.Get<UIPopupList> ("Lang");
		Assert.Equal (new[] { "English", "French", "German" }, list.items);
		Assert.Equal ("English", list.selection);
		s.Do ("set Lang UIPopupList selection=French");
		Assert.Equal ("French", Localization.instance.currentLanguage);
	}

	[Fact]
	public void ColourNamesFromThePopupColourTheWidget ()
	{
		using Session s = new Session ();
		s.Do ("add Swatch UIPopupList eventReceiver=Swatch", "add Swatch SetColorOnSelection", "set Swatch UIPopupList selection=Cyan");
		Assert.Equal (Color.cyan, s.Get<UIWidget> ("Swatch").color);
		// Purple is not a name the component turns into a colour, so the widget keeps cyan.
		s.Do ("set Swatch UIPopupList selection=Purple");
		Assert.Equal (Color.cyan, s.Get<UIWidget> ("Swatch").color);
	}

	[Fact]
	public void ButtonTintsOnHoverAndPressAndGreysWhenDisabled ()
	{
		using Session s = new Session ();
		s.Do ("add Button UIWidget", "add Button Collider", "add Button UIButton hover=0,1,0 pressed=0,0,1");
		UIWidget widget = s.Get<UIWidget> ("Button");
		UIButton button = s.Get<UIButton> ("Button");
		// After 0.1 s the tint toward the hover green is only part way, so red is neither at its
		// start nor at 0; by 0.3 s in total it has arrived.
		s.Do ("send Button OnHover true", "wait 0.1");
		Assert.InRange (widget.color.r, 0.2f, 0.8f);
		s.Do ("wait 0.2");
		Assert.Equal (new Color (0, 1, 0), widget.color);
		s.Do ("send Button OnPress true", "wait 0.3");
		Assert.Equal (new Color (0, 0, 1), widget.color);

		// Disabling turns the collider off and tints to disabledColor; hover and press sent
		// afterwards leave that colour, and enabling again tweens back to white.
		s.Do ("set Button UIButton isEnabled=false", "wait 0.2");
		Assert.False (s.Get<Collider> ("Button").enabled);
		Assert.Equal (button.disabledColor, widget.color);
		s.Do ("send Button OnHover true", "send Button OnPress true", "wait 0.3");
		Assert.Equal (button.disabledColor, widget.color);
		s.Do ("set Button UIButton isEnabled=true", "wait 0.2");
		Assert.Equal (Color.white, widget.color);
	}

	[Fact]
	public void ButtonClickSetsTheTargetActive ()
	{
		using Session s = new Session ();
		// state is what OnClick writes into the target's active flag: false hides Panel, and true
		// shows it again.
		s.Do ("add Panel UISprite", "add Opener UIButtonActivate target=Panel state=false", "send Opener OnClick");
		Assert.False (s.Obj ("Panel").activeSelf);
		s.Do ("set Opener UIButtonActivate state=true", "send Opener OnClick");
		Assert.True (s.Obj ("Panel").activeSelf);
	}

	[Fact]
	public void LookAtTargetTurnsSmoothlyToFaceIt ()
	{
		using Session s = new Session ();
		// With Looker at the origin and Target at x=10, facing +X is a yaw of 90 degrees; the
		// reading right after adding is past 1 but short of 89, and after one second it is within
		// one degree of 90.
		s.Do ("add Target UIWidget", "set Target Transform position=10,0,0", "add Looker LookAtTarget target=Target");
		float early = s.Obj ("Looker").transform.rotation.eulerAngles.y;
		Assert.InRange (early, 1f, 89f);
		s.Do ("wait 1");
		Assert.Equal (90f, s.Obj ("Looker").transform.rotation.eulerAngles.y, 1);
	}

	[Fact]
	public void PanWithMouseTiltsTowardTheMouseInRealTime ()
	{
		using Session s = new Session ();
		// timescale 0 stops scaled time, yet the object still tilts; 357 is -3 degrees wrapped by
		// eulerAngles into 0..360.
		s.Do ("mouse 1280 720", "add Pan PanWithMouse", "timescale 0", "wait 3");
		Vector3 tilt = s.Obj ("Pan").transform.localRotation.eulerAngles;
		Assert.Equal (357f, tilt.x, 1);
		Assert.Equal (5f, tilt.y, 1);
	}

	[Fact]
	public void SpinTurnsWithOrWithoutARigidbody ()
	{
		using Session s = new Session ();
		// Time is stopped while both spinners are added so neither turns before the one second at
		// scale 1. Top, at the default rate, is expected at 36 degrees, a tenth of a turn; Body's
		// 0.25 turns per second gives 0.25 × 360 = 90, read from its Rigidbody rather than its
		// transform.
		s.Do ("timescale 0", "add Top Spin", "add Body Rigidbody", "add Body Spin rotationsPerSecond=0,0.25,0", "timescale 1", "wait 1");
		Assert.Equal (36f, s.Obj ("Top").transform.rotation.eulerAngles.y, 1);
		Assert.Equal (90f, s.Get<Rigidbody> ("Body").rotation.eulerAngles.y, 1);
	}

	[Fact]
	public void DraggingSpinsTheTargetAndCancelsTheClick ()
	{
		using Session s = new Session ();
		s.Do ("add Model UIWidget", "add Dial SpinWithMouse target=Model speed=2");
		// A drag of 10 along x turns Model to 350, that is -10 degrees, and cancels the click,
		// while Dial itself stays at 0 because it has a target; Knob has none and turns itself, 4
		// along x giving 358, or -2.
		Assert.Contains ("click cancelled", s.Do ("send Dial OnDrag 10,0"));
		Assert.Equal (350f, s.Obj ("Model").transform.localRotation.eulerAngles.y, 1);
		Assert.Equal (0f, s.Obj ("Dial").transform.localRotation.eulerAngles.y, 1);
		s.Do ("add Knob SpinWithMouse", "send Knob OnDrag 4,0");
		Assert.Equal (358f, s.Obj ("Knob").transform.localRotation.eulerAngles.y, 1);
	}

	[Fact]
	public void ShaderLevelFollowsTheQualityLevel ()
	{
		using Session s = new Session ();
		// Quality level 2 is expected to give a global shader LOD of 300, which look also reports.
		s.Do ("add Quality ShaderQuality", "quality 2", "wait 0.02");
		Assert.Equal (300, Shader.globalMaximumLOD);
		Assert.Contains ("shader LOD 300", s.Do ("look"));
	}

	[Fact]
	public void TextureScrollsOnlyWhileTheRendererIsOn ()
	{
		using Session s = new Session ();
		// Scrolling at 0.5 per second for one second puts the x offset at 0.5; with the renderer
		// off, another second leaves the stored boxed Vector2 equal by value to the earlier one.
		s.Do ("add Belt Renderer", "add Belt TextureScroll uvAnimationRate=0.5,0", "wait 1");
		Material belt = s.Get<Renderer> ("Belt").materials [0];
		object offset = belt.values ["_MainTex offset"];
		Assert.Equal (0.5f, ((Vector2)offset).x, 1);
		s.Do ("set Belt Renderer enabled=false", "wait 1");
		Assert.Equal (offset, belt.values ["_MainTex offset"]);
	}

	[Fact]
	public void ImageEffectsDrawTheCameraThroughTheirMaterials ()
	{
		using Session s = new Session ();
		s.Do ("add Sepia Camera", "add Sepia SepiaToneEffect shader=Sepia", "add Twirl Camera", "add Twirl TwirlEffect shader=Twirl angle=30",
			"add Vortex Camera", "add Vortex VortexEffect shader=Vortex center=0.2,0.4", "add Grey Camera", "add Grey GrayscaleEffect shader=Grey");
		// Each camera's lastFrame holds the material its effect drew with, named after the shader
		// given.
		Assert.Equal ("Sepia", s.Get<Camera> ("Sepia").lastFrame.material.name);
		Assert.Equal ("Grey", s.Get<Camera> ("Grey").lastFrame.material.name);
		Material twirl = s.Get<Camera> ("Twirl").lastFrame.material;
		Assert.Equal (30f, twirl.values ["_Angle"]);
		// Neither Twirl nor Vortex was given a radius, so (0.3, 0.3) and (0.4, 0.4) are the radii
		// these effects put in their materials by default.
		Assert.Equal (new Vector2 (0.3f, 0.3f), twirl.values ["_Radius"]);
		Material vortex = s.Get<Camera> ("Vortex").lastFrame.material;
		Assert.Equal (new Vector2 (0.2f, 0.4f), vortex.values ["_Center"]);
		Assert.Equal (new Vector2 (0.4f, 0.4f), vortex.values ["_Radius"]);
	}
}

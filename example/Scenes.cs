/*
 * Builds each scene's objects in code when SceneManager reports a load: Hook registers Build once,
 * and Build switches on the build index to add the scene's scripts, fill their reference fields
 * and connect controls to their methods. Make, Wire and Trigger are the shared steps. Make creates
 * a named object under an optional parent, Wire adds a Button with a click listener, and Trigger
 * adds an EventTrigger with down and up listeners.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The scene list, as the build settings and scene files would give it: for each build index, the
/// scripts the scene attaches, their inspector references, the buttons' wiring, the objects that
/// receive the animation clips' events, tags and the positions that must differ. Every other
/// object is the placeholder that GameObject.Find makes.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Stops a second Hook call from adding a second listener, which would build each loaded scene
    /// twice.
    /// </summary>
    static bool hooked;

    /// <summary>Builds each scene that SceneManager loads; hooked once per process.</summary>
    public static void Hook()
    {
        if (!hooked) SceneManager.sceneLoaded += (scene, mode) => Build(scene.buildIndex);
        hooked = true;
    }

    static void Build(int index)
    {
        // Next waits off screen until the scene's script slides it in.
        if (index >= 2 && index <= 11) Make("NextBtn").transform.position = new Vector3(5.28f, -6);
        switch (index)
        {
            case 0: Home(); break;
            case 1:
                SelectionS selection = Make("SelectionS").AddComponent<SelectionS>();
                selection.Fill = Make("Fill");
                for (int i = 1; i <= 4; i++)
                {
                    // Copies the loop variable: the lambda would otherwise capture the one shared
                    // i, which is 5 after the loop, and every bubble would call LevelBtn(5).
                    int level = i;
                    Wire(Make("BubbleNumber" + i), () => selection.LevelBtn(level));
                }
                break;
            case 2: ConstructionSite(); break;
            case 3:
                Make("AudienveStand").AddComponent<AudienceStand>();
                // The second argument is the parent: Shovel-cement is made as a child of a new
                // Shovel, and welding-flame below as a child of welding.
                Make("Shovel-cement", Make("Shovel"));
                // Ciment starts fully transparent.
                Make("Ciment").AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                Make("dabracement").transform.position = new Vector3(5.27f, -2.6f);
                Make("welding-flame", Make("welding"));
                break;
            case 4:
                Make("GroundGrass").AddComponent<GroundGrass>();
                for (int i = 1; i <= 4; i++) Make("RollingObject" + i).AddComponent<GrassGroundAnimControll>();
                break;
            case 5:
                GrassWater water = Make("GrassWater").AddComponent<GrassWater>();
                Wire(Make("WaterBtn1"), water.Water1Btn);
                Wire(Make("WaterBtn2"), water.Water2Btn);
                Wire(Make("WaterBtn3"), water.Water3Btn);
                Wire(Make("WaterBtn4"), water.Water4Btn);
                break;
            case 6: Make("GrassCutting").AddComponent<GrassCutting>(); break;
            case 7: GroundPrepairing(); break;
            case 8: Make("PoolRepair").AddComponent<PoolRepair>(); break;
            case 9: FloodLights(); break;
            case 10: Make("GroundFix").AddComponent<GroundFix>(); break;
            case 11:
                MatchSchedule schedule = Make("MatchSchedule").AddComponent<MatchSchedule>();
                schedule.B1 = Make("B1");
                schedule.B2 = Make("B2");
                schedule.B3 = Make("B3");
                schedule.B4 = Make("B4");
                break;
            case 12:
                FinalScene final = Make("FinalScene").AddComponent<FinalScene>();
                Wire(Make("Home"), final.Home);
                Wire(Make("Replay"), final.Replay);
                Wire(Make("Rate"), final.Rate);
                break;
        }
    }

    static void Home()
    {
        MainMenu menu = Make("MainMenu").AddComponent<MainMenu>();
        GameObject play = Make("Play"), rate = Make("Rate"), popup = Make("ExitPopBg");
        ExitPopUp exit = Make("ExitPopUp").AddComponent<ExitPopUp>();
        // The popup's references are filled in the same call that adds it, so they are set before
        // any frame runs the script.
        exit.ExitPopBg = popup;
        exit.playOfMainPage = play;
        exit.rateOfMainPage = rate;
        exit.blackTexture = Make("blackTexture");
        exit.buttonAudioSource = Make("ButtonSound").AddComponent<AudioSource>();
        exit.buttonClickSound = new AudioClip("button-click");
        // Play and Rate serve both as menu buttons and as references the popup holds.
        Wire(play, menu.PlayB);
        Wire(rate, menu.RateB);
        // Yes and No are children of the popup background, so they are active in the hierarchy
        // only while it is.
        Wire(Make("Yes", popup), exit.YesButton);
        Wire(Make("No", popup), exit.NoButton);

        // Made-up ids: the ad services are stand-ins.
        TsAdsManager ads = Make("TsAdsManager").AddComponent<TsAdsManager>();
        ads.BannerPosition = AMPosition.Bottom;
        ads.GameAccount = AccountName.JalvaNex;
        ads.PSBannerID = "banner-0001";
        ads.PSInterstitialID = "interstitial-0001";
        ads.PSUnityID = "unity-0001";
        ads.GooglePackage = "com.example.stadium";
        Make("BgSound").AddComponent<BgSoundController>();
    }

    static void ConstructionSite()
    {
        ConstructionSite site = Make("ConstructionSite").AddComponent<ConstructionSite>();
        AnimationControl tractor = Make("TractorsAnim").AddComponent<AnimationControl>();
        AnimationControl roller = Make("RollerAnim").AddComponent<AnimationControl>();
        GameObject tractorBtn = Make("TractorBtn"), rollerBtn = Make("RollerBtn");
        // Each vehicle button gets both a Button and an EventTrigger: press runs the
        // AnimationControl method, while down and up start and stop the move in ConstructionSite.
        Wire(tractorBtn, tractor.TractorBtnFalse);
        Wire(rollerBtn, roller.RollerBtnFalse);
        Trigger(tractorBtn, site.TractorMoveBtn, site.TractorStopBtn);
        Trigger(rollerBtn, site.RollerMoveBtn, site.RollerStopBtn);
    }

    /// <summary>
    /// The dots of the three passes lie in rows apart from each other, and each connector starts
    /// on the first dot of its pass.
    /// </summary>
    static void GroundPrepairing()
    {
        Make("GroundPrepairing").AddComponent<GroundPrepairing>();
        // Five truck objects, one of them named GameObject, each get their own
        // TruckAnimationControll.
        foreach (string truck in new[] { "paint-truck", "paint-truckR", "CurveTrcuk", "Curve2Trcuk", "GameObject" })
            Make(truck).AddComponent<TruckAnimationControll>();
        // Ten dots a row, 1.3 apart from x -6, with rows 2 apart from y -2: Circle1 at (-6, -2),
        // Circle10 at (5.7, -2), Circle11 at (-6, 0), Circle21 at (-6, 2), Circle22 at (-4.7, 2).
        for (int i = 1; i <= 22; i++)
            Make("Circle" + i).transform.position = new Vector3(-6 + (i - 1) % 10 * 1.3f, -2 + (i - 1) / 10 * 2);
        // The dots must exist first, since Find has to see Circle1, Circle11 and Circle21 to place
        // the connectors on them.
        Make("CircleConnet").transform.position = GameObject.Find("Circle1").transform.position;
        Make("Circle2Connet").transform.position = GameObject.Find("Circle11").transform.position;
        Make("Circle3Connet").transform.position = GameObject.Find("Circle21").transform.position;
    }

    /// <summary>
    /// The lids and lights sit in their boxes; the six wire ends lie under wires, each colour in a
    /// row of its own with its two ends apart.
    /// </summary>
    static void FloodLights()
    {
        FloodLights lights = Make("FloodLights").AddComponent<FloodLights>();
        lights.wires = Make("wires");
        Wire(Make("StandBtn"), lights.StandBtn);
        Wire(Make("RodsBtn"), lights.RodsBtns);
        Wire(Make("WeldingBtn"), lights.WeldingBtns);
        Wire(Make("HammerBtn"), lights.HammerBtn);
        for (int box = 1; box <= 3; box++)
        {
            GameObject lightBox = Make("LightBox" + box);
            Make("BoxLid" + box, lightBox);
            // Lights are numbered across boxes, five to a box: LightBox2 holds BoxLight6 to
            // BoxLight10, and LightBox3 holds 11 to 15.
            for (int i = 1; i <= 5; i++) Make("BoxLight" + ((box - 1) * 5 + i), lightBox);
        }
        string[] colours = { "Red", "Purple", "Yellow" };
        for (int c = 0; c < 3; c++)
            for (int end = 1; end <= 2; end++)
            {
                // Each end is a child of wires, named by colour and end number, and tagged with
                // its colour name.
                GameObject wireEnd = Make(colours[c] + "Connect" + end, lights.wires);
                wireEnd.tag = colours[c];
                // End 1 sits at x -3 and end 2 at x 3; Red is at y 1.5, Purple at 0, Yellow at
                // -1.5.
                wireEnd.transform.position = new Vector3(end == 1 ? -3 : 3, 1.5f - 1.5f * c);
                wireEnd.AddComponent<CollisionScript>();
            }
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        GameObject made = new GameObject(name);
        if (parent != null) made.transform.parent = parent.transform;
        return made;
    }

    /// <summary>
    /// Each call adds a fresh Button, so wiring one object twice gives it two, and Host's press
    /// invokes only the first.
    /// </summary>
    static void Wire(GameObject button, UnityAction onClick) => button.AddComponent<Button>().onClick.AddListener(onClick);

    static void Trigger(GameObject button, UnityAction pointerDown, UnityAction pointerUp)
    {
        EventTrigger trigger = button.AddComponent<EventTrigger>();
        trigger.pointerDown.AddListener(pointerDown);
        trigger.pointerUp.AddListener(pointerUp);
    }
}

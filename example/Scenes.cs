/*
 * Builds the game's scenes in code and registers each builder with Host under its scene index;
 * Register must run before the first Host.Load. Each builder creates GameObjects through small
 * helpers, adds the game's components and assigns the inspector fields that link them. BuildLevel
 * makes the shared level layout and returns a Level record of its key parts. Race and Tutorial
 * call it and then add their own objects to those parts. Several scripts are given shared objects,
 * so one array, panel or transform is often referenced from many components at once.
 */
using UnityEngine;
using UnityEngine.UI;
using VacuumShaders.CurvedWorld.Demo;

/// <summary>
/// The scenes of the build, in place of Unity's scene files: each builder makes the scene's objects
/// from the game's own classes and wires their inspector fields as the scene would.
/// 0 the menu, 1 to 21 a level, 22 the two-rider race, 23 the riding tutorial.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Host.AddScene(0, "Menu", Menu);
        // The lambda ignores i, so levels 1 to 21 get identical layouts. They differ only where
        // the build reads Application.loadedLevel, as the finish line does.
        for (int i = 1; i <= 21; i++)
            Host.AddScene(i, "Level" + i, () => BuildLevel());
        Host.AddScene(22, "Race", Race);
        Host.AddScene(23, "Tutorial", Tutorial);
    }

    /// <summary>
    /// SetParent with worldPositionStays false keeps the new object's local transform. A child
    /// therefore starts at its parent's origin, and a null parent leaves it at the scene root.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent, false);
        go.SetActive(active);
        return go;
    }

    static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component, new()
        => Obj(name, parent, active).AddComponent<T>();

    /// <summary>A clickable object: the script and the AudioSource its click plays.</summary>
    static T Button<T>(string name, Transform parent = null, bool active = true) where T : Component, new()
    {
        T c = Add<T>(name, parent, active);
        c.gameObject.AddComponent<AudioSource>();
        return c;
    }

    /// <summary>A settings label: a clickable TextMesh, grey until chosen.</summary>
    static T Option<T>(string name) where T : Component, new()
    {
        T c = Button<T>(name);
        TextMesh label = c.gameObject.AddComponent<TextMesh>();
        // The label text is the object's own name, so the show command prints these options as
        // "soundon: soundon".
        label.text = name;
        label.color = Color.gray;
        return c;
    }

    /// <summary>
    /// Sets the local position, so coordinates are relative to the parent when one is given and
    /// world coordinates otherwise.
    /// </summary>
    static Transform Point(string name, float x, float y, float z, Transform parent = null)
    {
        Transform t = Obj(name, parent).transform;
        t.localPosition = new Vector3(x, y, z);
        return t;
    }

    static Text Label(string name, Transform parent, string text = "")
    {
        Text t = Add<Text>(name, parent);
        t.text = text;
        return t;
    }

    /// <summary>A rewarded-video button; its first child's Text shows an error, as heyzapp writes it.</summary>
    static heyzapp Video(string name, Transform parent, int degerr, bool active = true)
    {
        heyzapp h = Add<heyzapp>(name, parent, active);
        // The degerr values used across the scenes are 0 to 4; each is passed through unchanged.
        h.degerr = degerr;
        // Yazi has to be the first child, so nothing may be parented to the button before this
        // line.
        Label("Yazi", h.transform);
        return h;
    }

    /// <summary>A tutorial step's hint object and image, which its script hides after a while.</summary>
    static (Transform[] hints, Transform[] images) Hints(GameObject step)
        => (new[] { Obj(step.name + "Ipucu", step.transform).transform },
            new[] { Add<Image>(step.name + "Resim", step.transform).transform });

    static void Menu()
    {
        Camera camera = Add<Camera>("Main Camera");
        camera.tag = "MainCamera";
        // The menu points below lie along the four axes from this camera position. Each
        // destination has its "Bak" point 10 further out on the same line; for example, SinglePos
        // is at z 10 and SingleBak at z 20.
        camera.transform.position = new Vector3(0, 2, 0);
        camera.gameObject.AddComponent<AudioSource>();
        CameraMenu menu = camera.gameObject.AddComponent<CameraMenu>();
        menu.KameraHiz = 2;
        menu.KameraRot = 2;
        menu.SinglePos = Point("SinglePos", 0, 2, 10);
        menu.SingleBak = Point("SingleBak", 0, 2, 20);
        menu.MulitplayerPos = Point("MultiPos", 10, 2, 0);
        menu.MultiBak = Point("MultiBak", 20, 2, 0);
        menu.SettingsPos = Point("SettingsPos", -10, 2, 0);
        menu.SettingBak = Point("SettingBak", -20, 2, 0);
        menu.ShopPos = Point("ShopPos", 0, 2, -10);
        menu.ShopBak = Point("ShopBak", 0, 2, -20);
        // The four menu buttons are root objects, each with the AudioSource that Button adds.
        Button<singleplayerr>("singleplayerr");
        Button<multiplayerr>("multiplayerr");
        Button<settingss>("settingss");
        Button<shopp>("shopp");

        // The level picker: arrows, preview, number, price, lock, weather and the menu tutorial.
        Material[] levels = new Material[21];
        int[] prices = new int[21];
        Texture[] images = new Texture[21];
        for (int i = 0; i < 21; i++)
        {
            // Index i holds level i + 1, so levels[0] is the material named "Level1".
            levels[i] = new Material { name = "Level" + (i + 1) };
            images[i] = new Texture { name = "Level" + (i + 1) };
            // Level 1 costs 0, level 2 costs 500 and level 21 costs 20 × 500 = 10000.
            prices[i] = i * 500;
        }
        Basla basla = Add<Basla>("Basla");
        // The picker starts on level 1: its material, the "1/21" number and the price "0" all
        // match index 0.
        basla.gameObject.AddComponent<MeshRenderer>().material = levels[0];
        TextMesh number = Add<TextMesh>("LevelNo");
        number.text = "1/21";
        // The price object starts hidden, matching level 1's price of 0.
        GameObject price = Obj("LevelPara", null, false);
        Add<TextMesh>("LevelFiyat", price.transform).text = "0";
        // The array index equals the number in the name. Only entries 16 to 19 are created, so the
        // others stay null and are never assigned.
        GameObject[] tutorial = new GameObject[20];
        for (int i = 16; i <= 19; i++)
            tutorial[i] = Obj("Tutorial" + i, null, false);
        foreach (int i in new[] { 16, 19 })
            tutorial[i].AddComponent<step0>().stepTwo = Obj("Tutorial" + i + "Isaret", null, false);
        // The lock starts inactive because level 1 has no price.
        satinAl buy = Button<satinAl>("Lock", null, false);
        buy.Tutorial18 = tutorial[18];
        buy.Tutorial19 = tutorial[19];
        // Sunny weather starts active; rainy, snowy and night start hidden.
        GameObject sunny = Obj("Gunesli"), rainy = Obj("Yagmurlu", null, false), snowy = Obj("Karli", null, false), night = Obj("Gace", null, false);
        singleSagsol right = Button<singleSagsol>("LevelSag"), left = Button<singleSagsol>("LevelSol");
        foreach (singleSagsol arrow in new[] { right, left })
        {
            // Both arrows get the same arrays and objects and differ only in sag. Each also points
            // to the other arrow through Diger.
            arrow.sag = arrow == right;
            arrow.Diger = (arrow == right ? left : right).transform;
            arrow.Sİngle = basla.transform;
            arrow.leveller = levels;
            arrow.paralar = prices;
            arrow.LevelPara = price.transform;
            arrow.pro = number;
            arrow.Lock = buy.gameObject;
            arrow.Gunesli = sunny;
            arrow.Yagmurlu = rainy;
            arrow.Karli = snowy;
            arrow.Gace = night;
            arrow.Tutorial17 = tutorial[17];
            arrow.Tutorial18 = tutorial[18];
        }
        // The buy button gets the right arrow's transform, not the left one's.
        buy.sagsol = right.transform;
        tutControl tutor = Add<tutControl>("tutControl");
        tutor.Tutorial16 = tutorial[16];
        tutor.Tutorial17 = tutorial[17];
        tutor.Tutorial18 = tutorial[18];
        tutor.Kilitli = buy.gameObject;

        // The UI level picker: levelSon sits on the lock overlay, hidden while the level is open.
        levelSon picker = Add<levelSon>("LevelKilit", null, false);
        picker.image = images;
        picker.leveldeger = prices;
        // The picker's preview starts on level 1's image, matching its "1/21" and "0" labels.
        picker.Tiklanacak = Add<RawImage>("LevelResim");
        picker.Tiklanacak.texture = images[0];
        picker.text = Label("LevelSayisi", null, "1/21");
        picker.dollar = Label("LevelDolar", null, "0");

        // The shop: riders, bike colours and the rewarded videos.
        for (int i = 1; i <= 3; i++)
        {
            AdamAl rider = Add<AdamAl>("Adam" + i);
            rider.deger = i;
            // Adam1 costs 1000, Adam2 2000 and Adam3 3000, each with its Dolar child as the price
            // marker.
            rider.Para = i * 1000;
            rider.Dollar = Obj("Adam" + i + "Dolar", rider.transform).transform;
        }
        Color[] colours = { Color.white, Color.red, Color.green, new Color(0, 0, 1), new Color(1, 1, 0) };
        // Paired by index with the colours above: white 0, red 500, green 750, blue 1000, yellow
        // 1500. Both arrays must stay the same length.
        int[] colourPrices = { 0, 500, 750, 1000, 1500 };
        Material paint = new Material { name = "BisikletBoya" };
        GameObject colourPrice = Obj("RenkFiyat");
        TextMesh colourPriceText = Add<TextMesh>("RenkFiyatYazi", colourPrice.transform);
        colourPriceText.text = "0";
        AdamAl colourBuy = Add<AdamAl>("RenkAl");
        colourBuy.BisikletRengi = true;
        // The colour buy button marks its price with the RenkFiyat object, whose child text the
        // arrows update.
        colourBuy.Dollar = colourPrice.transform;
        PisikletSec colourRight = Add<PisikletSec>("RenkSag"), colourLeft = Add<PisikletSec>("RenkSol");
        // Both colour arrows share one paint material, one price label and the same buy button.
        foreach (PisikletSec arrow in new[] { colourRight, colourLeft })
        {
            arrow.sag = arrow == colourRight;
            arrow.Diger = (arrow == colourRight ? colourLeft : colourRight).transform;
            arrow.col = colours;
            arrow.mat = paint;
            arrow.text = colourPriceText;
            arrow.Para = colourPrices;
            arrow.SatinAlButton = colourBuy.transform;
        }
        // The three shop videos sit at the root with degerr 0, 1 and 2.
        Video("Video250", null, 0);
        Video("VideoIcecek", null, 1);
        Video("VideoSlow", null, 2);

        // Settings.
        soundon soundOn = Option<soundon>("soundon");
        soundoff soundOff = Option<soundoff>("soundoff");
        // Each option of a pair holds the other's TextMesh in off; the music pair below is linked
        // the same way.
        soundOn.off = soundOff.GetComponent<TextMesh>();
        soundOff.off = soundOn.GetComponent<TextMesh>();
        Add<sess>("Ses");
        musicOn musicOn = Option<musicOn>("musicOn");
        musicOff musicOff = Option<musicOff>("musicOff");
        musicOn.off = musicOff.GetComponent<TextMesh>();
        musicOff.off = musicOn.GetComponent<TextMesh>();
        Terrain terrain = Add<Terrain>("Terrain");
        // The three detail distances are 20, 50 and 80.
        terrain.gameObject.AddComponent<terraindetail>().detailDistance = new float[] { 20, 50, 80 };
        loww low = Option<loww>("loww");
        golgeli normal = Option<golgeli>("golgeli");
        highh high = Option<highh>("highh");
        // Every quality option gets the same terrain, plus the TextMeshes of the other two. Low
        // holds normal and high, normal holds low and high, and high holds low and normal.
        low.Terainn = normal.Terainn = high.Terainn = terrain.transform;
        low.normal = high.normal = normal.GetComponent<TextMesh>();
        low.high = normal.high = high.GetComponent<TextMesh>();
        normal.low = high.low = low.GetComponent<TextMesh>();
        sensitivity sens0 = Option<sensitivity>("sensitivity");
        sens1 sensOne = Option<sens1>("sens1");
        sens2 sensTwo = Option<sens2>("sens2");
        // Each sensitivity option holds the other two options' labels in button and button1.
        sens0.button = sensOne.GetComponent<TextMesh>();
        sens0.button1 = sensTwo.GetComponent<TextMesh>();
        sensOne.button = sens0.GetComponent<TextMesh>();
        sensOne.button1 = sensTwo.GetComponent<TextMesh>();
        sensTwo.button = sens0.GetComponent<TextMesh>();
        sensTwo.button1 = sensOne.GetComponent<TextMesh>();
        Add<choose>("Kontrol").Panel = Obj("KontrolPanel").transform;
        TextMesh singleLabel = Add<TextMesh>("SinglePlayerYazi");
        singleLabel.text = "Single Player";
        Button<TestGUI>("TestGUI").singleplayer = singleLabel;
        Add<onmouse>("onmouse");
        Button<exitt>("exitt");

        // Money, ad removal and multiplayer.
        Add<Text>("Para").gameObject.AddComponent<money>();
        // Two money displays: Para keeps the default iccek, while Icecek sets it to false.
        Add<Text>("Icecek").gameObject.AddComponent<money>().iccek = false;
        Add<Text>("monney").gameObject.AddComponent<monney>();
        Add<noAds>("noAds").pub = Add<Purchaser>("Purchaser");
        // One multiplayer connection object is shared by all three multiplayer buttons.
        CokOyuncuBaglanti room = Add<CokOyuncuBaglanti>("CokOyuncu");
        Button<quickMatch>("quickMatch").CokOyuncu = room;
        Button<playWitfFriends>("playWitfFriends").CokOyuncu = room;
        Button<invations>("invations").CokOyuncu = room;
    }

    /// <summary>The parts of a level scene that the race and the tutorial add to.</summary>
    public class Level
    {
        /// <summary>
        /// Filled in by BuildLevel and read by Race and Tutorial when they extend the level.
        /// </summary>
        public Transform root, canvas, bike, scenario, pause, finish;
        public gerisay countdown;
        public Text slow;
    }

    static Level BuildLevel()
    {
        // Each call builds a complete new level, so Race and Tutorial each call it exactly once
        // before adding their parts.
        Level level = new Level();
        Camera camera = Add<Camera>("Main Camera");
        camera.tag = "MainCamera";
        // The crash camera stays on, so a script that asks for the main camera still finds one.
        Camera crashCamera = Add<Camera>("DusmeKamerasi");
        crashCamera.tag = "MainCamera";

        // The level root: ground, checkpoints, finish, scenery; child 18 is gameScenario, then the crash sensor.
        Transform root = level.root = Obj("Level").transform;
        BoxCollider ground = Add<BoxCollider>("Zemin", root);
        // The ground box is 40 wide, 1 high and 1000 long. Centred at y -0.5, its top surface is
        // at y 0, and it spans z from -100 to 900.
        ground.size = new Vector3(40, 1, 1000);
        ground.transform.position = new Vector3(0, -0.5f, 400);
        Transform[] checkpoints = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            checkpoint c = Button<checkpoint>("Checkpoint" + i, root);
            c.Check = i;
            checkpoints[i] = c.transform;
            // Checkpoints 0, 1 and 2 sit at z 0, 100 and 200, and the finish below is at z 300.
            c.transform.position = new Vector3(0, 0.5f, i * 100);
        }
        finish line = Button<finish>("Finish", root);
        level.finish = line.transform;
        line.transform.position = new Vector3(0, 0.5f, 300);
        Add<SU_Planet>("Gezegen", root).planetRotation = new Vector3(0, 10, 0);
        ileriGeri obstacle = Add<ileriGeri>("Engel", root);
        // Two points 10 apart across the track at z 50.
        obstacle.basla = Point("EngelA", 5, 0, 50, root);
        obstacle.bitir = Point("EngelB", -5, 0, 50, root);
        ComNoktasi weight = Add<ComNoktasi>("Agirlik", root);
        weight.gameObject.AddComponent<Rigidbody>();
        // The Com point is a child of the weight, 0.5 below its origin, and is not a child of the
        // level root.
        weight.Com = Point("AgirlikMerkezi", 0, -0.5f, 0, weight.transform);
        JointBike(root);
        AxisBike(root);
        // The receiver is evaluated first, so Yol is created before SonParca and both come
        // directly under the root.
        Add<CW_Demo_ClassicRunner_ChunkController>("Yol", root).lastChunk = Point("SonParca", 0, 0, 500, root);
        Add<CW_Demo_Camera_Pan>("KameraPan", root);
        Add<CW_Demo_2D_Restarter>("Restarter", root);
        // The 2D runner's player, which the restarter reloads the scene for, and a crate that it lets pass.
        Add<Collider2D>("Oyuncu2D", root).tag = "Player";
        Add<Collider2D>("Kutu2D", root);
        // The objects above already make 18 root children, from Zemin to Kutu2D, so this loop adds
        // none now. It only pads if a child above is removed. Adding one above would push
        // gameScenario past index 18.
        while (root.childCount < 18)
            Obj("Dekor" + root.childCount, root);
        GameObject scenario = Obj("gameScenario", root);
        level.scenario = scenario.transform;
        scenario.AddComponent<controlHub>();
        scenario.AddComponent<AudioSource>();
        Add<AudioSource>("UyariSesi", scenario.transform);
        // Created right after gameScenario, which makes the sensor root child 19.
        algilayici sensor = Add<algilayici>("CarpmaAliglaayci", root);

        // The rider's bike: wheels (child 0 and 1, each with its mesh), child 2 shown on Restart, and the rest.
        GameObject bikeObject = Obj("Bisiklet");
        Transform bike = level.bike = bikeObject.transform;
        // The rider's bike is a root object, not part of the level root, starting at x 0 between
        // the joint bike at x 20 and the axis bike at x -20.
        bike.position = new Vector3(0, 0.5f, 0);
        Rigidbody body = bikeObject.AddComponent<Rigidbody>();
        // The wheels are 0.6 in front of and behind the bike's origin, so they are 1.2 apart. As
        // children 0 and 1 they must be created first.
        WheelCollider front = Add<WheelCollider>("coll_front_wheel", bike), rear = Add<WheelCollider>("coll_rear_wheel", bike);
        front.transform.localPosition = new Vector3(0, 0, 0.6f);
        rear.transform.localPosition = new Vector3(0, 0, -0.6f);
        foreach (WheelCollider wheel in new[] { front, rear })
        {
            wheel.radius = 0.35f;
            wheel.suspensionSpring = new JointSpring { spring = 35000, damper = 4500 };
        }
        // Each wheel mesh is the only child of its wheel collider.
        GameObject frontMesh = Obj("OnTeker", front.transform), rearMesh = Obj("ArkaTeker", rear.transform);
        Obj("RestartIsareti", bike, false);
        Transform test = Obj("test", bike).transform;
        // The same zero-scaled test transform is given to the sensor, TelviniaTest and sesControl.
        test.localScale = Vector3.zero;
        sensor.test = test;
        TelviniaTest t = bikeObject.AddComponent<TelviniaTest>();
        t.coll_frontWheel = front;
        t.coll_rearWheel = rear;
        t.meshFrontWheel = frontMesh;
        t.meshRearWheel = rearMesh;
        t.test = test;
        t.CoM = Point("CoM", 0, -0.82f, 0, bike);
        // normalCoM repeats the CoM point's local y of -0.82, so the two must be changed together.
        t.normalCoM = -0.82f;
        t.CoMWhenCrahsed = 0.5f;
        t.crashAngle01 = 60;
        t.crashAngle02 = 300;
        t.rearPendulumn = Point("ArkaSalinim", 0, 0, -0.3f, bike);
        t.steeringWheel = Point("Gidon", 0, 0.8f, 0.4f, bike);
        t.suspensionFront_down = Point("OnAmortisor", 0, 0.2f, 0.6f, bike);
        t.EngineTorque = 10;
        t.frontBrakePower = 10;
        t.airRes = 1;
        // The RPM values are ordered minimum 600 < redline 2800 < maximum 3000, with a single gear
        // of ratio 1.
        t.MaxEngineRPM = 3000;
        t.EngineRedline = 2800;
        t.MinEngineRPM = 600;
        t.GearRatio = new float[] { 1 };
        t.Driver = Obj("Driver", bike);
        t.cameraAgain = camera.gameObject;
        t.cheacPoints = checkpoints;
        t.gameSenario = scenario;
        Transform wheelie = Obj("kalk", bike).transform;

        // The ragdoll is a prefab: out of the scene until Logic_anim instantiates it.
        GameObject ragdoll = Obj("adam3-");
        Obj("mixamorig:Hips", ragdoll.transform);
        Host.MakePrefab(ragdoll);
        // Logic_anim and TelviniaTest reference each other through logic and bike, and both point
        // at the same Driver object.
        Logic_anim logic = t.logic = bikeObject.AddComponent<Logic_anim>();
        logic.bike = t;
        logic.ragdoll = ragdoll;
        logic.Driver = t.Driver;

        sesControl sounds = bikeObject.AddComponent<sesControl>();
        GameObject speaker = Obj("Sesler", bike);
        sounds.ön = front;
        sounds.arka = rear;
        sounds.algi = sensor;
        sounds.gameSenario = scenario.transform;
        sounds.bike = body;
        sounds.test = test;
        sounds.düsmeKamerasi = crashCamera.gameObject;
        sounds.anaKamera = camera;
        sounds.kalk = wheelie;
        // All the sound sources are separate AudioSources on the one Sesler object, including the
        // four in carpmaSesi.
        sounds.temasSesi = speaker.AddComponent<AudioSource>();
        sounds.frenSesi = speaker.AddComponent<AudioSource>();
        sounds.rüzgarSesi = speaker.AddComponent<AudioSource>();
        sounds.rüzgarSesi2 = speaker.AddComponent<AudioSource>();
        sounds.cimenSesi = speaker.AddComponent<AudioSource>();
        sounds.zincirSesi = speaker.AddComponent<AudioSource>();
        sounds.kazaAdamSes = speaker.AddComponent<AudioSource>();
        sounds.YaraliAdam = speaker.AddComponent<AudioSource>();
        sounds.carpmaSesi = new AudioSource[4];
        for (int i = 0; i < 4; i++)
            sounds.carpmaSesi[i] = speaker.AddComponent<AudioSource>();
        // The main camera's izle script gets the rider's bike transform.
        camera.gameObject.AddComponent<izle>().izlenecek = bike;

        // The canvas: countdown, timer, stamina, control buttons, pause, finish and crash panels.
        GameObject canvas = Obj("Canvas");
        level.canvas = canvas.transform;
        gerisay countdown = level.countdown = canvas.AddComponent<gerisay>();
        canvas.AddComponent<AudioSource>();
        countdown.uc = new AudioClip { name = "uc" };
        countdown.iki = new AudioClip { name = "iki" };
        countdown.bir = new AudioClip { name = "bir" };
        countdown.go = new AudioClip { name = "go" };
        // The countdown text starts at "5", inside its own GeriSayPanel.
        countdown.te = Label("GeriSay", Obj("GeriSayPanel", canvas.transform).transform, "5");
        // keyboardControls sits on the gameScenario object, not on the canvas it drives.
        keyboardControls controls = scenario.AddComponent<keyboardControls>();
        controls.bike = bike;
        controls.kalk = wheelie;
        controls.Canvas = canvas.transform;
        controls.zaman = Label("Zaman", canvas.transform, "00:00:00");
        controls.te = Label("Stamina", canvas.transform, "100");
        controls.İcecekSayisi = Label("IcecekSayisi", canvas.transform, "x0");
        controls.StamiaBar = Obj("StaminaBar", canvas.transform).transform;
        controls.SagBut = Obj("SagBut", canvas.transform);
        controls.SolBut = Obj("SolBut", canvas.transform);
        controls.YukariBut = Obj("YukariBut", canvas.transform);
        controls.AsagiBut = Obj("AsagiBut", canvas.transform);
        controls.yukariBut = Obj("yukariBut", canvas.transform);
        controls.asagiBut = Obj("asagiBut", canvas.transform);
        controls.JoyStick = Obj("JoyStick", canvas.transform);
        // a and b alias two separate objects whose names differ only in case: YukariBut and
        // yukariBut.
        controls.a = controls.YukariBut;
        controls.b = controls.yukariBut;
        controls.c = Obj("JoyTop", controls.JoyStick.transform);
        controls.ilkHal = Point("JoyMerkez", 0, 0, 0, controls.JoyStick.transform);
        // One inactive pause panel is shared by keyboardControls and the Pause script.
        controls.PausePanel = Obj("PausePanel", canvas.transform, false);
        resettt pause = Add<resettt>("Pause", canvas.transform);
        level.pause = pause.transform;
        pause.PuasePanel = controls.PausePanel;
        pause.GameScenerio = scenario.transform;
        pause.finis = line;

        GameObject finishPanel = Obj("BitisPanel", canvas.transform, false);
        // Application.loadedLevel is read while the builder runs. Whatever it holds then (5, for
        // example) becomes LevelDuzeyi and the table name "Level5".
        line.LevelDuzeyi = Application.loadedLevel;
        line.CarpmaAliglaayci = sensor.transform;
        line.BitisPanel = finishPanel.transform;
        line.ScoreTablo = "Level" + Application.loadedLevel;
        // Three times in ascending order (60, 90, 120) and three amounts in descending order (300,
        // 200, 100).
        line.ZamanEniyi = 60;
        line.NormalZaman = 90;
        line.EnKotuZaman = 120;
        line.EnIyiPara = 300;
        line.OrtaPara = 200;
        line.EnKotuPara = 100;
        line.Dollar = Label("Dollar", finishPanel.transform);
        line.zaman = Label("BitisZaman", finishPanel.transform);

        // The crash panel that Logic_anim shows, and the drink panel; heyzapp's buttons continue.
        GameObject crashPanel = Obj("ReklamPan", canvas.transform, false);
        logic.ReklamPan = crashPanel.transform;
        Text slow = level.slow = Label("SlowSayisi", canvas.transform, "x0");
        // The drink buttons are nested IcecekPanel, IcecekKutu, Butonlar. Only the outer panel is
        // set inactive.
        Transform drinkButtons = Obj("Butonlar", Obj("IcecekKutu", Obj("IcecekPanel", canvas.transform, false).transform).transform).transform;
        // Two video buttons go on the crash panel and two into the drink box. All four share the
        // bike, its TelviniaTest, the crash panel and the slow counter label.
        foreach (heyzapp h in new[] { Video("ChecktenBasla", crashPanel.transform, 0), Video("Back", crashPanel.transform, 0),
            Video("Dene", drinkButtons, 0), Video("Video2Icecek", drinkButtons, 4) })
        {
            h.Test = t;
            h.Osmantest = bike;
            h.ReklamPan = crashPanel.transform;
            h.Sloww = slow;
        }
        return level;
    }

    /// <summary>The joint bike, driven with W, A, S and D.</summary>
    static void JointBike(Transform root)
    {
        bike b = Add<bike>("JointBike", root);
        b.transform.position = new Vector3(20, 0.5f, 0);
        b.speed = 1000;
        b.Mesh = Add<Rigidbody>("JointKadro", b.transform).transform;
        b.OnTeker = Add<Rigidbody>("JointOnTeker", b.transform).transform;
        b.OnTeker.gameObject.AddComponent<ConfigurableJoint>();
        b.OnTeker1 = Add<Rigidbody>("JointOnTeker1", b.transform).transform;
        b.ArkaTeker = Add<Rigidbody>("JointArkaTeker", b.transform).transform;
        b.direksiyon = Add<ConfigurableJoint>("JointDireksiyon", b.transform).transform;
        b.pedal = Obj("JointPedal", b.transform).transform;
        // Both side arrays are empty rather than null.
        b.sollar = new Transform[0];
        b.saglar = new Transform[0];
    }

    /// <summary>The axis bike, driven with the Horizontal and Vertical axes.</summary>
    static void AxisBike(Transform root)
    {
        GameObject go = Obj("AxisBike", root);
        go.transform.position = new Vector3(-20, 0.5f, 0);
        go.AddComponent<Rigidbody>();
        telviniaBike b = go.AddComponent<telviniaBike>();
        b.maxTorque = 100;
        b.gidon = Obj("AxisGidon", go.transform).transform;
        b.centerOfMass = Point("AxisAgirlik", 0, -0.3f, 0, go.transform);
        b.SteeringHandlebar = Obj("AxisDireksiyon", go.transform).transform;
        b.chassis = Obj("AxisKadro", go.transform);
        b.FrontWheelCollider = Add<WheelCollider>("AxisOnTeker", go.transform);
        b.FrontWheelCollider.transform.localPosition = new Vector3(0, 0, 0.6f);
        b.RearWheelCollider = Add<WheelCollider>("AxisArkaTeker", go.transform);
        b.RearWheelCollider.transform.localPosition = new Vector3(0, 0, -0.6f);
        b.FrontWheelTransform = Obj("AxisOnTekerMesh", go.transform).transform;
        b.RearWheelTransform = Obj("AxisArkaTekerMesh", go.transform).transform;
    }

    /// <summary>Scene 22: a level with the opponent's bike; the countdown waits for the opponent.</summary>
    static void Race()
    {
        Level level = BuildLevel();
        // Unlike Tutorial, the countdown script stays enabled; only its Basla flag starts false.
        level.countdown.Basla = false;
        multiMesafe place = level.bike.gameObject.AddComponent<multiMesafe>();
        // The opponent marker is a root point 2 to the side of the rider's start at (0, 0.5, 0).
        place.OtherPlayer = Point("Rakip", 2, 0.5f, 0);
        place.Bitis = level.finish;
        place.te = Label("Sira", level.canvas);
    }

    /// <summary>
    /// Scene 23: a level with the tutorial steps under the canvas's "Tutorial" object, Tutorial1 to 15:
    /// 1 intro, 2 gas, 3 brake, 4 stamina, 5 intro, 6 ride to Tetik1, 7 drink, 8 ride to the slow-motion
    /// zone, 9 slow motion in it, 10 intro, 11 ride to Tetik2 (the last), 13 the bonus panel, 15 intro,
    /// 14 ride to the finish (beside "Tutorial", which tutorail15 hides when it shows 14). The countdown
    /// waits until the bonus panel closes.
    /// </summary>
    static void Tutorial()
    {
        Level level = BuildLevel();
        // The countdown component is disabled outright rather than having Basla cleared as in
        // Race.
        level.countdown.enabled = false;
        Transform steps = Obj("Tutorial", level.canvas).transform;
        // The index equals the step number. Entries 0 and 12 are never created and stay null.
        GameObject[] step = new GameObject[16];
        foreach (int i in new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 14, 15 })
            step[i] = Obj("Tutorial" + i, i == 14 ? level.canvas : steps, i == 1);
        foreach ((int from, int to) in new[] { (1, 2), (5, 6), (10, 11), (15, 14) })
            step[from].AddComponent<step0>().stepTwo = step[to];
        // Each listed step i gets the value i − 1; steps 9 and 13 to 15 get no TutCheckAtama.
        foreach ((int i, int check) in new[] { (5, 4), (6, 5), (7, 6), (8, 7), (10, 9), (11, 10) })
            step[i].AddComponent<TutCheckAtama>().a = check;
        TutCntrl control = Add<TutCntrl>("TutCntrl");
        // Tutlar holds steps 1 to 11 in order, so Tutlar[0] is step 1.
        control.Tutlar = new[] { step[1], step[2], step[3], step[4], step[5], step[6], step[7], step[8], step[9], step[10], step[11] };
        control.Telvinia = level.bike;

        // The script object is created before Hints runs, so in step 2 it is child 0 and the hint
        // and image are children 1 and 2.
        Tutorial2Gas gas = Add<Tutorial2Gas>("Gaz", step[2].transform);
        (gas.Kapanacaklar, gas.KapanacakResimler) = Hints(step[2]);
        gas.Tutorial3 = step[3].transform;
        gas.Gamescen = level.scenario;
        Tutorial3Fren brake = Add<Tutorial3Fren>("Fren", step[3].transform);
        (brake.Kapanacaklar, brake.KapanacakResimler) = Hints(step[3]);
        brake.Rigid = level.bike;
        brake.Tutroial4 = step[4].transform;
        brake.GamesSene = level.scenario;
        Tutorial4Stamia stamina = Add<Tutorial4Stamia>("Enerji", step[4].transform);
        (stamina.Kapanacaklar, stamina.KapanacakResimler) = Hints(step[4]);
        stamina.GameScene = level.scenario;
        stamina.Tutorial5 = step[5].transform;
        // The drink script sits under an IcecekKutu child of step 7, and its Tutorial7 field is
        // step 8.
        Tutorial6Drink drink = Add<Tutorial6Drink>("Icecek", Obj("IcecekKutu", step[7].transform).transform);
        (drink.Kapanacaklar, drink.KapanacakResimler) = Hints(step[7]);
        drink.Tutorial7 = step[8].transform;
        // tutorial9 is a component on step 11 itself, so Hints leaves step 11 with just the hint
        // as child 0 and the image as child 1.
        tutorial9 ride = step[11].AddComponent<tutorial9>();
        (ride.Kapanacaklar, ride.KapanacakResimler) = Hints(step[11]);
        // Step 6 has no script to hold its hint and image, but Tetik1 reads them through GetChild.
        // This call must stay before the trigger loop.
        Hints(step[6]);

        // The triggers along the track.
        foreach ((string name, int from, int to, float z) in new[] { ("Tetik1", 6, 7, 100f), ("Tetik2", 11, 13, 250f) })
        {
            Tutorial5Trigger trigger = Add<Tutorial5Trigger>(name, level.root);
            trigger.transform.position = new Vector3(0, 0.5f, z);
            // Shares the hint and image of the step it ends.
            trigger.Kapanacaklar = new[] { step[from].transform.GetChild(0) };
            trigger.KapanacakResimler = new[] { step[from].transform.GetChild(1) };
            trigger.Tutorial5 = step[from].transform;
            trigger.Tutorial6 = step[to].transform;
            // Both Rest and Telvinia receive the Pause transform.
            trigger.Rest = trigger.Telvinia = level.pause;
            // Son is true only for Tetik2, the trigger that opens the bonus panel.
            trigger.Son = to == 13;
        }
        Tutorail8Trigger zone = Add<Tutorail8Trigger>("YavasBolge", level.root);
        // The slow-motion zone at z 180 lies between the two triggers.
        zone.transform.position = new Vector3(0, 0.5f, 180);
        // The drink script is on the zone object itself and is also linked through d8.
        Tutorail8Drink slow = zone.d8 = zone.gameObject.AddComponent<Tutorail8Drink>();
        slow.Tutorial8 = step[9];
        (slow.Kapanacaklar, slow.KapanacakResimler) = Hints(step[9]);
        (zone.Kapanacaklar, zone.KapanacakResimler) = Hints(step[8]);
        zone.Tutorail6 = step[7].transform;
        zone.Tutorail7 = step[8].transform;
        zone.Tutorail8 = step[9].transform;
        zone.Tutorail9 = step[10].transform;
        zone.TriigerObjeck = zone.transform;
        zone.Rest = level.pause;
        zone.Telvinia = level.bike;
        // The zone's hint objects start inactive, while its images start active.
        zone.Acilacaklar = new[] { Obj("YavasIpucu", zone.transform, false) };
        zone.res = new[] { Add<Image>("YavasResim", zone.transform) };
        zone.Acilacaklar1 = new[] { Obj("IcecekIpucu", zone.transform, false) };
        zone.res1 = new[] { Add<Image>("IcecekResim", zone.transform) };

        // The bonus panel: a rewarded video (heyzapp 3) or a plain close (kapat) resumes the countdown.
        Transform bonusButtons = Obj("Butonlar", Obj("Icerik", Obj("Kutu", step[13].transform).transform).transform).transform;
        // degerr 3 appears only on this button.
        heyzapp bonus = Video("Bonus", bonusButtons, 3);
        bonus.Tutorial15 = step[15].transform;
        bonus.Test = level.bike.GetComponent<TelviniaTest>();
        bonus.Osmantest = level.bike;
        bonus.Sloww = level.slow;
        kapat close = Add<kapat>("BonusKapat", bonusButtons);
        close.Panel = step[13].transform;
        close.box = bonusButtons.parent;
        close.Geri = true;
        tutorail15 end = Add<tutorail15>("TutorialBitis", level.root);
        // At z 290 this end trigger comes after the slow zone (180) and Tetik2 (250), and just
        // before the finish at 300.
        end.transform.position = new Vector3(0, 0.5f, 290);
        end.Geri = level.canvas;
        // Kaldir is the Tutorial container. Step 14 lives outside it, so it is not among the steps
        // under Kaldir.
        end.Kaldir = steps;
        end.step14 = step[14].transform;
    }
}

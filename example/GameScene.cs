using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// The engine's part: builds the game's scene from its real classes, wired as the inspector wires
/// it, with blank placeholders for the art. The prototypes (the prefabs) sit under an inactive
/// holder; the scene is built asleep and wakes as a whole.
/// </summary>
public static class GameScene
{
    public static void Build()
    {
        GameObject prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        GameObject scene = new GameObject("Scene");
        scene.SetActive(false);

        // Prefabs: the ball with its mesh, its effects, the row pieces and a credits row.
        GameObject ball = Make("Ball", prefabs);
        ball.tag = "Player";
        SphereCollider ballCollider = ball.AddComponent<SphereCollider>();
        ballCollider.radius = 0.2f;
        ballCollider.isTrigger = true;
        GameObject mesh = Make("Mesh", ball);
        mesh.AddComponent<MeshRenderer>();
        mesh.AddComponent<BallMeshHelper>().divisionParticleEffect = mesh.AddComponent<ParticleSystem>();
        mesh.AddComponent<Animator>();
        ball.AddComponent<BallBehavior>().mesh = mesh;
        SpriteRenderer shadow = Add<SpriteRenderer>("Shadow", prefabs);
        ParticleSystem dust = Effect("Dust", prefabs);
        ParticleSystem notes = Effect("MusicalNotes", prefabs);
        // Blocks and blanks on layer 9, stars on 10: GameManager keeps the two layers apart.
        GameObject block = Piece("Block", "block", 9, prefabs);
        block.AddComponent<BlockBehavior>();
        GameObject blank = Piece("Blank", "blank", 9, prefabs);
        blank.AddComponent<BlankBehavior>();
        GameObject star = Piece("Star", "star", 10, prefabs);
        GameObject row = Make("TrackRow", prefabs);
        TrackHolderData track = row.AddComponent<TrackHolderData>();
        track.artistText = Label("Artist", row);
        track.musicText = Label("Track", row);
        track.licenseText = Label("License", row);
        MakeButton("Link", row);

        GameObject cameraContainer = Make("CameraContainer", scene);
        GameObject cameraObject = Make("Main Camera", cameraContainer);
        cameraObject.tag = "MainCamera";
        cameraObject.transform.localPosition = new Vector3(0, 5, -5);
        Camera camera = cameraObject.AddComponent<Camera>();
        camera.fieldOfView = 90;
        cameraObject.AddComponent<CameraBehavior>();
        GameObject terrain = Make("Terrain", scene);

        SpawnBlock spawner = Add<SpawnBlock>("Spawner", scene);
        PoolManager poolManager = Add<PoolManager>("PoolManager", scene);
        poolManager.pools.Add(new PoolManager.Pool { tag = "block", prototype = block, count = 40 });
        poolManager.pools.Add(new PoolManager.Pool { tag = "blank", prototype = blank, count = 20 });
        poolManager.pools.Add(new PoolManager.Pool { tag = "star", prototype = star, count = 5 });
        LevelManager levelManager = Add<LevelManager>("LevelManager", scene);
        levelManager.spawner = spawner;
        levelManager.gameStartingSpeed = 1f;
        Add<soundScript>("Sound", scene).masterMixer = new AudioMixer();

        // UI: scores, start buttons, HUD, store, settings, info panel, a dialog and a video.
        GameObject ui = Make("UI", scene);
        UIHandler uiHandler = ui.AddComponent<UIHandler>();
        uiHandler.scoreText = Label("Score", ui);
        uiHandler.bestScoreText = Label("BestScore", ui);
        uiHandler.levelText = Label("Level", ui);
        uiHandler.startButton = MakeButton("StartButton", ui);
        uiHandler.hardStartButton = MakeButton("HardStartButton", ui);
        uiHandler.imagetoHardButton = Add<Image>("HardLock", uiHandler.hardStartButton.gameObject);
        Add<HUDManager>("HUD", ui).starScore = Label("StarScore", ui);

        GameObject storeObject = Make("Store", ui);
        StoreManager store = storeObject.AddComponent<StoreManager>();
        store.pointsText = Label("StorePoints", storeObject);
        for (int i = 0; i < 3; i++)
        {
            GameObject skin = Make("Skin" + i, storeObject);
            CharacterChangeScript character = skin.AddComponent<CharacterChangeScript>();
            character.id = (ushort)i;
            character.pointPrice = 3 * i;
            character.material = new Material { name = "Skin" + i };
            character.cover = Make("Skin" + i + "Cover", skin);
            MakeButton("Skin" + i + "Button", skin);
            Label("Skin" + i + "Price", skin);
            if (i == 0)
                character.checkMark = Add<Image>("CheckMark", skin);
        }

        GameObject settingsPanel = Make("Settings", ui);
        Toggle soundToggle = MakeToggle("SoundToggle", settingsPanel);
        Toggle musicToggle = MakeToggle("MusicToggle", settingsPanel);
        Toggle infoToggle = MakeToggle("InfoToggle", settingsPanel);
        infoToggle.isOn = false;
        gameSetting settings = infoToggle.gameObject.AddComponent<gameSetting>();
        settings.soundToggle = soundToggle;
        settings.musicToggle = musicToggle;
        settings.infoToggle = infoToggle;
        settings.soundOnSprite = settings.musicOnSprite = settings.infoOnSprite = new Sprite { name = "On" };
        settings.soundOffSprite = settings.musicOffSprite = new Sprite { name = "Off" };
        soundToggle.onValueChanged.AddListener(settings.ChangeSoundVolume);
        musicToggle.onValueChanged.AddListener(settings.ChangeMusicVolume);
        infoToggle.onValueChanged.AddListener(settings.Changeinfo);

        GameObject infoPanel = Make("InfoPanel", ui);
        infoPanel.AddComponent<Canvas>().enabled = false;
        infoPanel.SetActive(false);
        uiHandler.infoPanel = infoPanel;
        LicenseContainerScript credits = Add<LicenseContainerScript>("Credits", infoPanel);
        credits.componentPrototype = row;
        credits.licenseData.Add(new LicenseContainerScript.TrackLicenseData { artistName = "Artist A", musicName = "Menu Theme", licenseText = "CC BY 4.0", licenseLink = "https://creativecommons.org/licenses/by/4.0/" });
        credits.licenseData.Add(new LicenseContainerScript.TrackLicenseData { artistName = "Artist B", musicName = "Run Theme", licenseText = "CC0 1.0", licenseLink = "https://creativecommons.org/publicdomain/zero/1.0/" });

        GameObject dialog = Make("Dialog", ui);
        dialog.AddComponent<Canvas>();
        dialog.AddComponent<DialogScript>();
        MakeButton("CloseButton", dialog);

        MovieScript movie = Add<MovieScript>("Video", ui);
        movie.movieTexture = movie.gameObject.AddComponent<VideoPlayer>();
        MakeButton("PlayVideo", movie.gameObject).onClick.AddListener(movie.PlayVideo);
        MakeButton("StopVideo", movie.gameObject).onClick.AddListener(movie.stopVideo);

        GameObject managerObject = Make("GameManager", scene);
        GameManager gameManager = managerObject.AddComponent<GameManager>();
        gameManager.ballPrototype = ball;
        gameManager.ballShadowSprite = shadow;
        gameManager.dustParticle = dust;
        gameManager.musicalNotesParticles = notes;
        gameManager.settings = ScriptableObject.CreateInstance<GlobalSettings>();
        gameManager.postProcessingCamera = camera;
        gameManager.playerManager = managerObject.AddComponent<PlayerManager>();
        gameManager.cameraShake = cameraObject.AddComponent<CameraShake>();
        gameManager.spawner = spawner;
        gameManager.poolManager = poolManager;
        gameManager.storeManager = store;
        gameManager.terrain = terrain;
        gameManager.cameraContainer = cameraContainer;

        scene.SetActive(true);
    }

    private static GameObject Make(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    private static T Add<T>(string name, GameObject parent) where T : Component, new()
    {
        return Make(name, parent).AddComponent<T>();
    }

    private static Text Label(string name, GameObject parent)
    {
        return Add<Text>(name, parent);
    }

    private static Button MakeButton(string name, GameObject parent)
    {
        Button button = Add<Button>(name, parent);
        button.targetGraphic = button.gameObject.AddComponent<Image>();
        return button;
    }

    private static Toggle MakeToggle(string name, GameObject parent)
    {
        Toggle toggle = Add<Toggle>(name, parent);
        toggle.targetGraphic = toggle.gameObject.AddComponent<Image>();
        return toggle;
    }

    private static ParticleSystem Effect(string name, GameObject parent)
    {
        ParticleSystem effect = Add<ParticleSystem>(name, parent);
        effect.gameObject.AddComponent<ParticleSystemRenderer>();
        return effect;
    }

    private static GameObject Piece(string name, string tag, int layer, GameObject parent)
    {
        GameObject piece = Make(name, parent);
        piece.tag = tag;
        piece.layer = layer;
        piece.AddComponent<Rigidbody>();
        if (tag == "star")
            piece.AddComponent<SphereCollider>().radius = 0.2f;
        else
            piece.AddComponent<BoxCollider>().size = new Vector3(0.5f, 1, 0.5f);
        return piece;
    }
}

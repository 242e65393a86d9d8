// The scenes Main, GameScene and Quiz, built from the game's own classes with the objects, fields and
// click wiring that Unity's scene files would hold. Art is blank: a named Sprite or AudioClip.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Each builder runs when SceneManager builds its scene; every new GameObject adds itself to
/// Engine.objects, so all that is made here becomes the scene's content.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The order matters: index i picks the i-th info component, sprite and sound, and the
    /// lower-case names double as sound names.
    /// </summary>
    public static readonly string[] animals = { "bear", "boar", "deer", "fox", "hedgehog", "owl", "rabbit", "squirrel", "wolf" };

    /// <summary>
    /// A UI object gets a RectTransform, which replaces its Transform; SetParent with false keeps
    /// the local position at zero under the parent, and a null parent makes a root object.
    /// </summary>
    static GameObject Make(string name, GameObject parent, bool ui = false)
    {
        var made = new GameObject(name);
        if (ui)
            made.AddComponent<RectTransform>();
        made.transform.SetParent(parent?.transform, false);
        return made;
    }

    /// <summary>
    /// Every object made here is a UI object, and the text is applied only to a legacy Text, so for
    /// a TMP_Text or any other component it is ignored.
    /// </summary>
    static T Add<T>(string name, GameObject parent, string text = "") where T : Component, new()
    {
        T component = Make(name, parent, true).AddComponent<T>();
        if (component is Text label)
            label.text = text;
        return component;
    }

    /// <summary>
    /// Listeners are added in the order given and so run in that order, e.g. Close hides its menu
    /// before disableCursor and checkAnimalCount.
    /// </summary>
    static Button Button(string name, GameObject parent, params UnityAction[] clicks)
    {
        var button = Add<Button>(name, parent);
        foreach (UnityAction click in clicks)
            button.onClick.AddListener(click);
        return button;
    }

    /// <summary>
    /// The listener is added after the starting value is set, so building the menu never calls
    /// changed.
    /// </summary>
    static TMP_Dropdown Dropdown(string name, GameObject parent, int value, UnityAction changed, params string[] options)
    {
        var dropdown = Add<TMP_Dropdown>(name, parent);
        dropdown.options = options.Select(o => new TMP_Dropdown.OptionData(o)).ToList();
        dropdown.value = value;
        dropdown.onValueChanged.AddListener(changed);
        return dropdown;
    }

    public static void MainMenu()
    {
        // Eleven sounds: background, 60 seconds long, then buttonClick and the nine animals, each
        // 1 second long.
        var audioManager = Make("AudioManager", null).AddComponent<AudioManager>();
        audioManager.sounds = new[] { "background", "buttonClick" }.Concat(animals)
            .Select(n => new Sound { name = n, clip = new AudioClip(n, n == "background" ? 60 : 1), volume = 1, pitch = 1 }).ToList();

        GameObject canvas = Make("Canvas", null, true);
        var buttons = Make("ButtonsManager", canvas).AddComponent<ButtonsManager>();
        // The starting picks match Engine.Reset: Quality index 2 is "High" for quality level 2,
        // Resolution index 0 is 1920x1080, and WindowMode index 0 is Fullscreen, as
        // Screen.SetResolution(1920, 1080, true) sets.
        buttons.quality = Dropdown("Quality", canvas, 2, buttons.changeQuality, "Low", "Medium", "High");
        buttons.resolution = Dropdown("Resolution", canvas, 0, buttons.changeResolution, "1920x1080", "1280x720", "800x600");
        buttons.windowMode = Dropdown("WindowMode", canvas, 0, buttons.changeWindowMode, "Fullscreen", "Windowed");
        buttons.volumeScrollbar = Add<Scrollbar>("Volume", canvas);
        buttons.volumeScrollbar.value = 1;
        buttons.volumeScrollbar.onValueChanged.AddListener(buttons.changeVolume);
        Button("Play", canvas, buttons.StartGame);
        Button("Quiz", canvas, buttons.StartQuiz);
        Button("RateUs", canvas, buttons.RateUs);
        Button("Quit", canvas, buttons.QuitGame);
        Button("Restore", canvas, buttons.restoreDefaultSettings);

        GameObject panel = Make("Leaderboard", canvas, true);
        var leaderboard = canvas.AddComponent<Leaderboard>();
        leaderboard.leaderboard = (RectTransform)panel.transform;
        leaderboard.text = (RectTransform)Add<TMP_Text>("Entry", panel).transform;
        // The Entry text and its panel start hidden; the Scores button below first shows the
        // panel, then calls showScores.
        leaderboard.text.gameObject.SetActive(false);
        panel.SetActive(false);
        Button("Scores", canvas, () => panel.SetActive(true), leaderboard.showScores);
    }

    public static void GameScene()
    {
        GameObject canvas = Make("Canvas", null, true);
        // No click is wired here; the button is handed to AnimalInteraction below.
        var interactButton = Add<Button>("InteractButton", canvas);
        GameObject questionMenu = Make("QuestionMenu", canvas, true);
        var animalImage = Add<Image>("AnimalImage", questionMenu);
        var animalText = Add<Text>("AnimalText", questionMenu);
        // The same counter, starting at "0", is given to both GuiManager and AnimalInteraction, so
        // both read and write one label.
        var counter = Add<Text>("AnimalsFound", canvas, "0");
        var guiManager = Make("GuiManager", canvas).AddComponent<GuiManager>();
        Button("Close", questionMenu, () => questionMenu.SetActive(false), guiManager.disableCursor, guiManager.checkAnimalCount);
        GameObject menu = Make("Menu", canvas, true);
        Button("ShowAll", menu, guiManager.showAll);
        var menuText = Add<Text>("MenuText", menu);
        var todoList = Add<Text>("TodoList", canvas, "Find: " + string.Join(", ", animals));
        Button("Resume", menu, () => menu.SetActive(false), () => todoList.gameObject.SetActive(false),
            guiManager.disableCursor, guiManager.awaitForMenuButtonPress);
        var timeForQuiz = Add<Text>("TimeForQuiz", canvas, "Time for the quiz!");
        Add<Text>("Hint", canvas, "W A S D: walk, Shift: run, mouse: look, E: meet an animal, M: menu")
            .gameObject.AddComponent<UiDissappearScript>();
        guiManager.animalsFoundCounter = counter;
        guiManager.text = menuText;
        guiManager.menu = (RectTransform)menu.transform;
        guiManager.todolist = (RectTransform)todoList.transform;
        guiManager.timeForQuizPanel = timeForQuiz.transform;
        // These are hidden only after GuiManager holds them, since GameObject.Find skips inactive
        // objects.
        menu.SetActive(false);
        todoList.gameObject.SetActive(false);
        timeForQuiz.gameObject.SetActive(false);

        GameObject player = Make("Player", null);
        player.AddComponent<PlayerMovement>();
        player.AddComponent<PlayerCamera>();
        var interaction = player.AddComponent<AnimalInteraction>();
        interaction.interactonButton = interactButton;
        interaction.QuestionMenu = questionMenu.transform;
        interaction.animalImage = animalImage;
        interaction.animalText = animalText;
        interaction.animalsFoundCounter = counter;
        interaction.sprites = animals.Select(a => new Sprite(a)).ToArray();
        interaction.guiManager = guiManager;
        // The camera sits 1.7 above the player's origin and follows it as a child.
        Make("Camera", player).AddComponent<Camera>().transform.localPosition = new Vector3(0, 1.7f, 0);
        // The 10-radius trigger is on its own child, so trigger messages go to
        // AnimalInCloseRangeCollision and not to the player's scripts.
        var range = Make("CloseAnimalsRange", player).AddComponent<SphereCollider>();
        range.isTrigger = true;
        range.radius = 10;
        range.gameObject.AddComponent<AnimalInCloseRangeCollision>();

        GameObject herd = Make("Animals", null);
        herd.AddComponent<OutlineDisabler>();
        var markerMaterial = new Material();
        markerMaterial.SetColor("_Color", Color.red);
        // Entry i must match animals[i]: bear gets BearInfo, wolf gets WolfInfo.
        Func<GameObject, AnimalInformation>[] infos =
        {
            o => o.AddComponent<BearInfo>(), o => o.AddComponent<BoarInfo>(), o => o.AddComponent<DeerInfo>(),
            o => o.AddComponent<FoxInfo>(), o => o.AddComponent<HedgehogInfo>(), o => o.AddComponent<OwlInfo>(),
            o => o.AddComponent<RabbitInfo>(), o => o.AddComponent<SquirrelInfo>(), o => o.AddComponent<WolfInfo>(),
        };
        for (int i = 0; i < animals.Length; i++)
        {
            // 25 apart along +Z, so that one animal at a time is within the player's range of 10.
            GameObject animal = Make(char.ToUpper(animals[i][0]) + animals[i][1..], herd);
            // The body is tagged AnimalFamily and its Trigger child Animal, so a script can tell
            // the two spheres apart by tag.
            animal.tag = "AnimalFamily";
            animal.transform.position = new Vector3(0, 0, 25 * (i + 1));
            // With the player at z = 14, the bear's body is 11 away, within 10 + 1, and its
            // Trigger too, within 10 + 3, while the boar at 50 is 36 away.
            animal.AddComponent<SphereCollider>().radius = 1;
            animal.AddComponent<Outline>();
            infos[i](animal);
            GameObject trigger = Make("Trigger", animal);
            trigger.tag = "Animal";
            var area = trigger.AddComponent<SphereCollider>();
            area.isTrigger = true;
            area.radius = 3;
            // All nine icons share one red material; MeshRenderer.material copies it on first use,
            // so recolouring one icon through material leaves the others red, but sharedMaterial
            // changes them all.
            Make("MinimapIcon", animal).AddComponent<MeshRenderer>().sharedMaterial = markerMaterial;
        }

        var minimap = Make("Minimap", null).AddComponent<Minimap>();
        minimap.player = player.transform;
        // The minimap camera starts 50 above the origin and is given the player's transform.
        minimap.transform.position = new Vector3(0, 50, 0);
        minimap.gameObject.AddComponent<Camera>();
    }

    /// <summary>The quiz's questions, read from src/QnA.json.</summary>
    public static List<QuestionsAndAnswer> Questions() => JsonSerializer.Deserialize<List<QuestionsAndAnswer>>(
        File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "QnA.json")), new JsonSerializerOptions { IncludeFields = true });

    public static void Quiz()
    {
        var quizManager = Make("QuizManager", null).AddComponent<QuizManager>();
        // The questions are read afresh each time the Quiz scene is built; a missing or malformed
        // file throws here.
        quizManager.QnA = Questions();

        GameObject canvas = Make("Canvas", null, true);
        GameObject qna = Make("QnA", canvas, true);
        quizManager.qnaPanel = qna.transform;
        quizManager.questionText = Add<TMP_Text>("Question", qna);
        quizManager.questionCounting = Add<TMP_Text>("QuestionCount", qna);
        quizManager.buttons = new Button[4];
        for (int i = 0; i < 4; i++)
        {
            // Four answers named Answer1 to Answer4, each with a child text such as Answer1Text.
            var answer = Add<AnswerScript>("Answer" + (i + 1), qna);
            answer.quizManager = quizManager;
            Add<TMP_Text>(answer.gameObject.name + "Text", answer.gameObject);
            quizManager.buttons[i] = answer.gameObject.AddComponent<Button>();
            quizManager.buttons[i].onClick.AddListener(quizManager.playButtonClick);
            // The click sound plays before the answer is handled.
            quizManager.buttons[i].onClick.AddListener(answer.Answer);
        }

        GameObject score = Make("Score", canvas, true);
        quizManager.scorePanel = score.transform;
        quizManager.scoreText = Add<TMP_Text>("ScoreText", score);
        quizManager.saveName = Add<TMP_InputField>("Name", score);
        Button("Save", score, quizManager.saveScore);
        Button("Back", score, quizManager.BackToMainMenu);
        // The score panel stays hidden until the quiz shows it.
        score.SetActive(false);
    }
}

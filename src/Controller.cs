/*
 * Acts as the game's shared store: static textures, high scores, the current screen name and a
 * click cooldown, read and written by other screen scripts. Start loads the saved scores and most
 * textures once. Update runs every frame to rebuild the GUI scaling matrix, drain the cooldown and
 * quit on Escape. Because Bola reads the textures in its constructor and Final reads them in
 * OnGUI, those uses only see real textures after Start has run. Textures not loaded in Start stay
 * null until someone loads them.
 */
using UnityEngine;

[System.Serializable]
public class Controller : MonoBehaviour {

    /// <summary>
    /// Scales GUI drawn in 800×650 design coordinates to the real screen; OnGUI code assigns it to
    /// GUI.matrix before drawing.
    /// </summary>
    [System.NonSerialized]
    public static Matrix4x4 guiMatrix;

    /// <summary>
    /// Design resolution that every GUI Rect is written in; Update divides the screen size by it.
    /// </summary>
    private float nativeWidth = 800;
    private float nativeHeight = 650;
    /// <summary>
    /// Click cooldown. Update lowers it by 10 per second, so the value 4 that Final sets blocks the
    /// next click for 0.4 seconds; clicks are accepted only once it is 0 or below.
    /// </summary>
    [System.NonSerialized]
    public static float wait;

    /// <summary>
    /// Name of the screen currently shown. Each screen's OnGUI draws only when this matches its own
    /// name, and changing it switches screens, e.g. Final sets it to "Scores".
    /// </summary>
    [System.NonSerialized]
    public static string tela = "TelaLogo";
    [System.NonSerialized]
    public static string telaAux = "None";

    /// <summary>
    /// Reused every frame by Update; z stays 1 so the matrix only scales x and y.
    /// </summary>
    private Vector3 scale;

    [System.NonSerialized]
    public static Texture FundoInicial;
    [System.NonSerialized]
    public static Texture NegocioInicial;
    /// <summary>
    /// Start does not load this one; Final loads it on first use in OnGUI.
    /// </summary>
    [System.NonSerialized]
    public static Texture FundoFinal;
    [System.NonSerialized]
    public static Texture Tutorial;
    [System.NonSerialized]
    public static Texture Interrogacao;

    [System.NonSerialized]
    public static Texture PlayContorno;
    [System.NonSerialized]
    public static Texture PlayPreenchimento;

    /// <summary>
    /// Number textures 0–25 per colour, indexed by Bola.tempo. Bola picks the array by tipo: 0
    /// amarelo, 1 azul, 2 verde, 3 vermelho, 4 roxo, 5 cinza.
    /// </summary>
    [System.NonSerialized]
    public static Texture[] tempoAmarelo = new Texture[26];
    [System.NonSerialized]
    public static Texture[] tempoVermelho = new Texture[26];
    [System.NonSerialized]
    public static Texture[] tempoVerde = new Texture[26];
    [System.NonSerialized]
    public static Texture[] tempoAzul = new Texture[26];
    [System.NonSerialized]
    public static Texture[] tempoRoxo = new Texture[26];
    [System.NonSerialized]
    public static Texture[] tempoCinza = new Texture[26];

    /// <summary>
    /// Bolinha1–6 belong to tipo 0–5 in the same order.
    /// </summary>
    [System.NonSerialized]
    public static Texture Bolinha1;
    [System.NonSerialized]
    public static Texture Bolinha2;
    [System.NonSerialized]
    public static Texture Bolinha3;
    [System.NonSerialized]
    public static Texture Bolinha4;
    [System.NonSerialized]
    public static Texture Bolinha5;
    [System.NonSerialized]
    public static Texture Bolinha6;

    /// <summary>
    /// A Bola uses the Contorno texture when isContorno is true and the Preenchimento one
    /// otherwise, numbered tipo + 1.
    /// </summary>
    [System.NonSerialized]
    public static Texture BolaContorno1;
    [System.NonSerialized]
    public static Texture BolaContorno2;
    [System.NonSerialized]
    public static Texture BolaContorno3;
    [System.NonSerialized]
    public static Texture BolaContorno4;
    [System.NonSerialized]
    public static Texture BolaContorno5;
    [System.NonSerialized]
    public static Texture BolaContorno6;

    [System.NonSerialized]
    public static Texture BolaPreenchimento1;
    [System.NonSerialized]
    public static Texture BolaPreenchimento2;
    [System.NonSerialized]
    public static Texture BolaPreenchimento3;
    [System.NonSerialized]
    public static Texture BolaPreenchimento4;
    [System.NonSerialized]
    public static Texture BolaPreenchimento5;
    [System.NonSerialized]
    public static Texture BolaPreenchimento6;

    [System.NonSerialized]
    public static Texture HighScores;
    /// <summary>
    /// Time of the last round; Final draws it digit by digit and ranks it among the scores.
    /// </summary>
    [System.NonSerialized]
    public static int lastTime;

    /// <summary>
    /// Top four times, Score1 highest. Final keeps the order by shifting lower entries down, and
    /// PlayerPrefs keeps them under the same key names.
    /// </summary>
    [System.NonSerialized]
    public static int Score1, Score2, Score3, Score4;

    /// <summary>
    /// Digit textures indexed by the digit's value, used by Final to draw lastTime.
    /// </summary>
    [System.NonSerialized]
    public static Texture[] NumFinal = new Texture[10];

	// Use this for initialization
    public virtual void Start()
    {
        // A missing key leaves that score at its default 0, so a first run starts with an empty
        // table.
        if (PlayerPrefs.HasKey("Score1"))
            Score1 = PlayerPrefs.GetInt("Score1");
        if (PlayerPrefs.HasKey("Score2"))
            Score2 = PlayerPrefs.GetInt("Score2");
        if (PlayerPrefs.HasKey("Score3"))
            Score3 = PlayerPrefs.GetInt("Score3");
        if (PlayerPrefs.HasKey("Score4"))
            Score4 = PlayerPrefs.GetInt("Score4");

        // Resources.Load finds assets by name in a Resources folder and returns null when none
        // matches, so a missing asset shows up later as a null texture rather than an error here.
        Bolinha1 = (Texture)Resources.Load("Bolinha1");
        Bolinha2 = (Texture)Resources.Load("Bolinha2");
        Bolinha3 = (Texture)Resources.Load("Bolinha3");
        Bolinha4 = (Texture)Resources.Load("Bolinha4");
        Bolinha5 = (Texture)Resources.Load("Bolinha5");
        Bolinha6 = (Texture)Resources.Load("Bolinha6");

        BolaContorno1 = (Texture)Resources.Load("BolaContorno1");
        BolaContorno2 = (Texture)Resources.Load("BolaContorno2");
        BolaContorno3 = (Texture)Resources.Load("BolaContorno3");
        BolaContorno4 = (Texture)Resources.Load("BolaContorno4");
        BolaContorno5 = (Texture)Resources.Load("BolaContorno5");
        BolaContorno6 = (Texture)Resources.Load("BolaContorno6");

        BolaPreenchimento1 = (Texture)Resources.Load("BolaPreenchimento1");
        BolaPreenchimento2 = (Texture)Resources.Load("BolaPreenchimento2");
        BolaPreenchimento3 = (Texture)Resources.Load("BolaPreenchimento3");
        BolaPreenchimento4 = (Texture)Resources.Load("BolaPreenchimento4");
        BolaPreenchimento5 = (Texture)Resources.Load("BolaPreenchimento5");
        BolaPreenchimento6 = (Texture)Resources.Load("BolaPreenchimento6");

        // Entry n is the picture of digit n; Final looks it up with a character minus '0'.
        NumFinal[0] = (Texture)Resources.Load("NumFinal0");
        NumFinal[1] = (Texture)Resources.Load("NumFinal1");
        NumFinal[2] = (Texture)Resources.Load("NumFinal2");
        NumFinal[3] = (Texture)Resources.Load("NumFinal3");
        NumFinal[4] = (Texture)Resources.Load("NumFinal4");
        NumFinal[5] = (Texture)Resources.Load("NumFinal5");
        NumFinal[6] = (Texture)Resources.Load("NumFinal6");
        NumFinal[7] = (Texture)Resources.Load("NumFinal7");
        NumFinal[8] = (Texture)Resources.Load("NumFinal8");
        NumFinal[9] = (Texture)Resources.Load("NumFinal9");

        // The yellow set uses bare number names; every other colour adds its colour name as a
        // suffix.
        tempoAmarelo[0] = (Texture)Resources.Load("0");
        tempoAmarelo[1] = (Texture)Resources.Load("1");
        tempoAmarelo[2] = (Texture)Resources.Load("2");
        tempoAmarelo[3] = (Texture)Resources.Load("3");
        tempoAmarelo[4] = (Texture)Resources.Load("4");
        tempoAmarelo[5] = (Texture)Resources.Load("5");
        tempoAmarelo[6] = (Texture)Resources.Load("6");
        tempoAmarelo[7] = (Texture)Resources.Load("7");
        tempoAmarelo[8] = (Texture)Resources.Load("8");
        tempoAmarelo[9] = (Texture)Resources.Load("9");
        tempoAmarelo[10] = (Texture)Resources.Load("10");
        tempoAmarelo[11] = (Texture)Resources.Load("11");
        tempoAmarelo[12] = (Texture)Resources.Load("12");
        tempoAmarelo[13] = (Texture)Resources.Load("13");
        tempoAmarelo[14] = (Texture)Resources.Load("14");
        tempoAmarelo[15] = (Texture)Resources.Load("15");
        tempoAmarelo[16] = (Texture)Resources.Load("16");
        tempoAmarelo[17] = (Texture)Resources.Load("17");
        tempoAmarelo[18] = (Texture)Resources.Load("18");
        tempoAmarelo[19] = (Texture)Resources.Load("19");
        tempoAmarelo[20] = (Texture)Resources.Load("20");
        tempoAmarelo[21] = (Texture)Resources.Load("21");
        tempoAmarelo[22] = (Texture)Resources.Load("22");
        tempoAmarelo[23] = (Texture)Resources.Load("23");
        tempoAmarelo[24] = (Texture)Resources.Load("24");
        tempoAmarelo[25] = (Texture)Resources.Load("25");

        // Same 0–25 layout for each colour set, matching Bola's tempo range.
        tempoVermelho[0] = (Texture)Resources.Load("0Vermelho");
        tempoVermelho[1] = (Texture)Resources.Load("1Vermelho");
        tempoVermelho[2] = (Texture)Resources.Load("2Vermelho");
        tempoVermelho[3] = (Texture)Resources.Load("3Vermelho");
        tempoVermelho[4] = (Texture)Resources.Load("4Vermelho");
        tempoVermelho[5] = (Texture)Resources.Load("5Vermelho");
        tempoVermelho[6] = (Texture)Resources.Load("6Vermelho");
        tempoVermelho[7] = (Texture)Resources.Load("7Vermelho");
        tempoVermelho[8] = (Texture)Resources.Load("8Vermelho");
        tempoVermelho[9] = (Texture)Resources.Load("9Vermelho");
        tempoVermelho[10] = (Texture)Resources.Load("10Vermelho");
        tempoVermelho[11] = (Texture)Resources.Load("11Vermelho");
        tempoVermelho[12] = (Texture)Resources.Load("12Vermelho");
        tempoVermelho[13] = (Texture)Resources.Load("13Vermelho");
        tempoVermelho[14] = (Texture)Resources.Load("14Vermelho");
        tempoVermelho[15] = (Texture)Resources.Load("15Vermelho");
        tempoVermelho[16] = (Texture)Resources.Load("16Vermelho");
        tempoVermelho[17] = (Texture)Resources.Load("17Vermelho");
        tempoVermelho[18] = (Texture)Resources.Load("18Vermelho");
        tempoVermelho[19] = (Texture)Resources.Load("19Vermelho");
        tempoVermelho[20] = (Texture)Resources.Load("20Vermelho");
        tempoVermelho[21] = (Texture)Resources.Load("21Vermelho");
        tempoVermelho[22] = (Texture)Resources.Load("22Vermelho");
        tempoVermelho[23] = (Texture)Resources.Load("23Vermelho");
        tempoVermelho[24] = (Texture)Resources.Load("24Vermelho");
        tempoVermelho[25] = (Texture)Resources.Load("25Vermelho");

        tempoVerde[0] = (Texture)Resources.Load("0Verde");
        tempoVerde[1] = (Texture)Resources.Load("1Verde");
        tempoVerde[2] = (Texture)Resources.Load("2Verde");
        tempoVerde[3] = (Texture)Resources.Load("3Verde");
        tempoVerde[4] = (Texture)Resources.Load("4Verde");
        tempoVerde[5] = (Texture)Resources.Load("5Verde");
        tempoVerde[6] = (Texture)Resources.Load("6Verde");
        tempoVerde[7] = (Texture)Resources.Load("7Verde");
        tempoVerde[8] = (Texture)Resources.Load("8Verde");
        tempoVerde[9] = (Texture)Resources.Load("9Verde");
        tempoVerde[10] = (Texture)Resources.Load("10Verde");
        tempoVerde[11] = (Texture)Resources.Load("11Verde");
        tempoVerde[12] = (Texture)Resources.Load("12Verde");
        tempoVerde[13] = (Texture)Resources.Load("13Verde");
        tempoVerde[14] = (Texture)Resources.Load("14Verde");
        tempoVerde[15] = (Texture)Resources.Load("15Verde");
        tempoVerde[16] = (Texture)Resources.Load("16Verde");
        tempoVerde[17] = (Texture)Resources.Load("17Verde");
        tempoVerde[18] = (Texture)Resources.Load("18Verde");
        tempoVerde[19] = (Texture)Resources.Load("19Verde");
        tempoVerde[20] = (Texture)Resources.Load("20Verde");
        tempoVerde[21] = (Texture)Resources.Load("21Verde");
        tempoVerde[22] = (Texture)Resources.Load("22Verde");
        tempoVerde[23] = (Texture)Resources.Load("23Verde");
        tempoVerde[24] = (Texture)Resources.Load("24Verde");
        tempoVerde[25] = (Texture)Resources.Load("25Verde");

        tempoAzul[0] = (Texture)Resources.Load("0Azul");
        tempoAzul[1] = (Texture)Resources.Load("1Azul");
        tempoAzul[2] = (Texture)Resources.Load("2Azul");
        tempoAzul[3] = (Texture)Resources.Load("3Azul");
        tempoAzul[4] = (Texture)Resources.Load("4Azul");
        tempoAzul[5] = (Texture)Resources.Load("5Azul");
        tempoAzul[6] = (Texture)Resources.Load("6Azul");
        tempoAzul[7] = (Texture)Resources.Load("7Azul");
        tempoAzul[8] = (Texture)Resources.Load("8Azul");
        tempoAzul[9] = (Texture)Resources.Load("9Azul");
        tempoAzul[10] = (Texture)Resources.Load("10Azul");
        tempoAzul[11] = (Texture)Resources.Load("11Azul");
        tempoAzul[12] = (Texture)Resources.Load("12Azul");
        tempoAzul[13] = (Texture)Resources.Load("13Azul");
        tempoAzul[14] = (Texture)Resources.Load("14Azul");
        tempoAzul[15] = (Texture)Resources.Load("15Azul");
        tempoAzul[16] = (Texture)Resources.Load("16Azul");
        tempoAzul[17] = (Texture)Resources.Load("17Azul");
        tempoAzul[18] = (Texture)Resources.Load("18Azul");
        tempoAzul[19] = (Texture)Resources.Load("19Azul");
        tempoAzul[20] = (Texture)Resources.Load("20Azul");
        tempoAzul[21] = (Texture)Resources.Load("21Azul");
        tempoAzul[22] = (Texture)Resources.Load("22Azul");
        tempoAzul[23] = (Texture)Resources.Load("23Azul");
        tempoAzul[24] = (Texture)Resources.Load("24Azul");
        tempoAzul[25] = (Texture)Resources.Load("25Azul");

        tempoRoxo[0] = (Texture)Resources.Load("0Roxo");
        tempoRoxo[1] = (Texture)Resources.Load("1Roxo");
        tempoRoxo[2] = (Texture)Resources.Load("2Roxo");
        tempoRoxo[3] = (Texture)Resources.Load("3Roxo");
        tempoRoxo[4] = (Texture)Resources.Load("4Roxo");
        tempoRoxo[5] = (Texture)Resources.Load("5Roxo");
        tempoRoxo[6] = (Texture)Resources.Load("6Roxo");
        tempoRoxo[7] = (Texture)Resources.Load("7Roxo");
        tempoRoxo[8] = (Texture)Resources.Load("8Roxo");
        tempoRoxo[9] = (Texture)Resources.Load("9Roxo");
        tempoRoxo[10] = (Texture)Resources.Load("10Roxo");
        tempoRoxo[11] = (Texture)Resources.Load("11Roxo");
        tempoRoxo[12] = (Texture)Resources.Load("12Roxo");
        tempoRoxo[13] = (Texture)Resources.Load("13Roxo");
        tempoRoxo[14] = (Texture)Resources.Load("14Roxo");
        tempoRoxo[15] = (Texture)Resources.Load("15Roxo");
        tempoRoxo[16] = (Texture)Resources.Load("16Roxo");
        tempoRoxo[17] = (Texture)Resources.Load("17Roxo");
        tempoRoxo[18] = (Texture)Resources.Load("18Roxo");
        tempoRoxo[19] = (Texture)Resources.Load("19Roxo");
        tempoRoxo[20] = (Texture)Resources.Load("20Roxo");
        tempoRoxo[21] = (Texture)Resources.Load("21Roxo");
        tempoRoxo[22] = (Texture)Resources.Load("22Roxo");
        tempoRoxo[23] = (Texture)Resources.Load("23Roxo");
        tempoRoxo[24] = (Texture)Resources.Load("24Roxo");
        tempoRoxo[25] = (Texture)Resources.Load("25Roxo");

        tempoCinza[0] = (Texture)Resources.Load("0Cinza");
        tempoCinza[1] = (Texture)Resources.Load("1Cinza");
        tempoCinza[2] = (Texture)Resources.Load("2Cinza");
        tempoCinza[3] = (Texture)Resources.Load("3Cinza");
        tempoCinza[4] = (Texture)Resources.Load("4Cinza");
        tempoCinza[5] = (Texture)Resources.Load("5Cinza");
        tempoCinza[6] = (Texture)Resources.Load("6Cinza");
        tempoCinza[7] = (Texture)Resources.Load("7Cinza");
        tempoCinza[8] = (Texture)Resources.Load("8Cinza");
        tempoCinza[9] = (Texture)Resources.Load("9Cinza");
        tempoCinza[10] = (Texture)Resources.Load("10Cinza");
        tempoCinza[11] = (Texture)Resources.Load("11Cinza");
        tempoCinza[12] = (Texture)Resources.Load("12Cinza");
        tempoCinza[13] = (Texture)Resources.Load("13Cinza");
        tempoCinza[14] = (Texture)Resources.Load("14Cinza");
        tempoCinza[15] = (Texture)Resources.Load("15Cinza");
        tempoCinza[16] = (Texture)Resources.Load("16Cinza");
        tempoCinza[17] = (Texture)Resources.Load("17Cinza");
        tempoCinza[18] = (Texture)Resources.Load("18Cinza");
        tempoCinza[19] = (Texture)Resources.Load("19Cinza");
        tempoCinza[20] = (Texture)Resources.Load("20Cinza");
        tempoCinza[21] = (Texture)Resources.Load("21Cinza");
        tempoCinza[22] = (Texture)Resources.Load("22Cinza");
        tempoCinza[23] = (Texture)Resources.Load("23Cinza");
        tempoCinza[24] = (Texture)Resources.Load("24Cinza");
        // Last of the 26 × 6 number textures; the tempo arrays were allocated at size 26 so these
        // indices fit.
        tempoCinza[25] = (Texture)Resources.Load("25Cinza"); 
    }
	
	// Update is called once per frame
    public virtual void Update()
    {
        // Screen.width is an int but nativeWidth is a float, so this is a float division: a
        // 1024×768 screen gives 1.28 by about 1.18, and 1600×1300 gives exactly 2 by 2.
        scale.x = Screen.width / nativeWidth;
        scale.y = Screen.height / nativeHeight;
        scale.z = 1;

        // No translation or rotation; only the scale stretches the 800×650 layout to fill the
        // window. Update runs before OnGUI each frame, so the matrix is current when drawing.
        guiMatrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        // Time.deltaTime is in seconds, so the factor 10 drains 1 unit every 0.1 s; wait may end
        // slightly below zero.
        if (wait > 0)
            wait -= Time.deltaTime * 10;

        // GetKey is true every frame the key is held; Application.Quit has no effect in the
        // editor.
        if (Input.GetKey(KeyCode.Escape))
            Application.Quit();
    }
}

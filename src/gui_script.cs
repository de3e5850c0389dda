/*
 * Draws the in-level HUD with immediate-mode GUI (pause button, optional zoom slider, health bar,
 * countdown and target score) and turns the level's end and pause flags into panels. Each OnGUI
 * pass first runs showgui, which advances the clock while play is running and then handles the one
 * state whose flag is set: it disables tagged objects, stops audio, shows a panel and writes an
 * "adder" code to PlayerPrefs once. showhud then draws the HUD and may set timeOver, levelcomplet
 * or, through healthbar, kill, which showgui acts on in the next pass. The static fields kill,
 * levelcomplet, stopescene, HEALTH and currentscore are reachable from other classes and keep
 * their values across scene loads, so Start resets them. Public restart, menu, resume and nextt
 * reload scenes or undo a pause.
 */
using UnityEngine;

public class gui_script : MonoBehaviour {
	
	
	
	public GameObject gamewinapnel;
	public GameObject gamelosspanel;
	public GameObject pausepanel;
	public GUIStyle labels;
	/// <summary>
	/// Acts as the level clock: while no end or pause flag is set, showgui overwrites it on every
	/// GUI pass with seconds since level load plus one, so it freezes at its last value once any
	/// flag is set.
	/// </summary>
	private double startTime; 
	/// <summary>
	/// Seconds left, shown on the HUD: for example, timeDuration 160 minus startTime 42.5 gives
	/// 117.5, which truncates to 117.
	/// </summary>
	private int Etimer;
	private double timer;
	private int w, h;
	
	/// <summary>
	/// Whole seconds since level load when the pause button was pressed. Resuming at 45.8 after
	/// pausing at 30 adds (int)15.8 = 15 to timeDuration, so the countdown does not lose the paused
	/// span.
	/// </summary>
	private int pauseTime;


	public GUISkin SliderSkin;
	/// <summary>
	/// Start overwrites this with 200, and healthbar's bands are set for that scale.
	/// </summary>
	public static int HEALTH=120;
	public int targetscore=5;
	public Texture2D h01,h02,h03,h04,h05,h06,h07,h08,h09,h10,h11,h12;

	public Texture2D fir;
	public Texture2D zoom;
	
	private enum Dialogs {Success, Crashed, TimeOver, Paused, warning}
	private Texture2D levelfailedtxture;
	private Texture2D TitleTexture;
	private Texture2D LevelPausedTexture;
	
	
	public GUIStyle RestartButtonStyle;
	public GUIStyle LevelsButtonStyle;
	public GUIStyle NextButtonStyle;
	public GUIStyle ResumeButtonStyle;
	public GUIStyle PausedButtonStyle;
	
	private Rect GroupRect;
	private Rect pauseRect;
	
	public static int currentscore=0;
	/// <summary>
	/// Set by healthbar once HEALTH reaches zero or below, and then acted on by showgui's defeat
	/// branch.
	/// </summary>
	public static bool kill;
	public bool timeOver=false;
	/// <summary>
	/// Set by every end state and by pause, and cleared by resume and restart; this class only
	/// writes it.
	/// </summary>
	public static bool stopescene;
	private bool ispaused=false;
	public static bool levelcomplet=false;
	
	private GameObject[] dinosaurs;
	private GameObject[] guns;
	private GameObject[] joysticks;
	private GameObject[] Stags;
	private GameObject[] loins;
	private GameObject[] wolf;
	private float vSliderValue;
	
	/// <summary>
	/// One-shot guards, so each state writes its "adder" code once rather than on every GUI pass.
	/// Only isPauseAds is re-armed, on resume; the others start true again only in a new instance
	/// after a scene load.
	/// </summary>
	private bool isPauseAds=true;
	private bool isKillAds=true;
	private bool isTimeOverAds=true;
	private bool isleadAds=true;
	
	/// <summary>
	/// Level length in seconds, compared with startTime; each resume adds the length of the pause
	/// to it.
	/// </summary>
	public double timeDuration=160;

	public bool show=true;
	public static bool ShowZoomSlider;
	public static GameObject actioncam;
	/// <summary>
	/// Static, so the value set by nextt survives the scene load; Start clears it.
	/// </summary>
	public static bool lvlshow=false;

	void Awake()
	{
		// Keeps the device screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		startTime = Time.time;
	}
	// Use this for initialization
	void Start () {
		// Statics keep their values across scene loads, so a reloaded level would otherwise start
		// already won, lost or stopped.
		lvlshow = false;
		levelcompletedads = true;
		// Time.timeScale is global and persists across scenes.
		Time.timeScale = 1;
	timeOver=false;
		levelcomplet=false;
		stopescene = false;
		kill = false;
		
		show=true;
		ispaused = false;
		currentscore=0;
		HEALTH = 200;
		labels.normal.textColor = Color.yellow;
		// Font size is scaled from an 800-wide design: 36 on a 1600-wide screen gives 72.
		labels.fontSize = GetWidth(36);
		labels.font=Resources.Load("28 Days Later_0")as Font;
		labels.fontStyle=FontStyle.Bold;
		GroupRect = new Rect(0,0, GetWidth(800), GetHeight(480));
		
		// Both sides use GetWidth so the button stays square. On a 1600x960 screen this gives x
		// 1460, y 100 and an 80x80 size.
		pauseRect=new Rect(GetWidth(800-70),GetHeight(40+10), GetWidth(40), GetWidth(40));
		
		levelfailedtxture=Resources.Load("failed-frame")as Texture2D;
		TitleTexture=Resources.Load("level-cmplted-frame")as Texture2D;
		LevelPausedTexture=Resources.Load("pause-menu-frame")as Texture2D;
		
		
		// Each button style switches to its "on" texture when hovered or pressed; the pause style
		// uses one texture for all three states.
		RestartButtonStyle.normal.background=Resources.Load("restart-btn-off")as Texture2D;
		RestartButtonStyle.hover.background=Resources.Load("restart-btn-on")as Texture2D;
		RestartButtonStyle.active.background=Resources.Load("restart-btn-on")as Texture2D;
		
		LevelsButtonStyle.normal.background=Resources.Load("main-menu-btn-off")as Texture2D;
		LevelsButtonStyle.hover.background=Resources.Load("main-menu-btn-on")as Texture2D;
		LevelsButtonStyle.active.background=Resources.Load("main-menu-btn-on")as Texture2D;
		
		NextButtonStyle.normal.background=Resources.Load("next-btn-off")as Texture2D;
		NextButtonStyle.hover.background=Resources.Load("next-btn-on")as Texture2D;
		NextButtonStyle.active.background=Resources.Load("next-btn-on")as Texture2D;
		
		ResumeButtonStyle.normal.background=Resources.Load("resume-btn-off")as Texture2D;
		ResumeButtonStyle.hover.background=Resources.Load("resume-btn-on")as Texture2D;
		ResumeButtonStyle.active.background=Resources.Load("resume-btn-on")as Texture2D;
		
		PausedButtonStyle.normal.background=Resources.Load("pause")as Texture2D;
		PausedButtonStyle.hover.background=Resources.Load("pause")as Texture2D;
		PausedButtonStyle.active.background=Resources.Load("pause")as Texture2D;
		
		

	}
	
	// Update is called once per frame
	void Update () {
	
		// Cached for showhud's proportional layout.
		w=Screen.width;
		h=Screen.height;
	
	timer = startTime;
	
    if(Input.GetKeyDown(KeyCode.Escape))
    {
        
    }
	
	
	}
	void OnApplicationPause( bool pauseStatus  ){
	
	
	
		}
	
	void OnGUI()
	{
	// OnGUI runs once per GUI event, often several times per frame, so this whole method repeats.
	// The one-shot flags keep the PlayerPrefs writes from repeating.
	showgui();
		
Etimer = (int)(timeDuration - startTime);
		
		// Every end state and pause clear show, which hides the HUD.
		if (show == true)
			showhud ();
	
		}
	void showhud()
	{

			if (GUI.Button(pauseRect,string.Empty,PausedButtonStyle))
			{
				// Setting ispaused stops the clock in showgui and makes it show the pause panel on
				// the next pass.
				ispaused=true;
				timer=startTime;
				pauseTime = (int)Time.timeSinceLevelLoad;
				stopescene=true;
			}
		if (ShowZoomSlider == true) {
			GUI.skin = SliderSkin;

			// The top value is 1 and the bottom value is 0, so dragging up increases vSliderValue.
			vSliderValue = GUI.VerticalSlider (new Rect (w * 0.9f, h * 0.3f, w * 0.1f, h * 0.2f),
			vSliderValue, 1.0f, 0.0f);
				}
			healthbar ();
		// The icons are sized from the screen width so they stay square.
		GUI.DrawTexture(new Rect((Screen.width*0.8f),(Screen.height*0.76f),(Screen.width*0.1f),(Screen.width*0.1f)),fir);
		GUI.DrawTexture(new Rect((Screen.width*0.785f),(Screen.height*0.47f),(Screen.width*0.13f),(Screen.width*0.13f)),zoom);

		// While the clock is under timeDuration the countdown is drawn. Otherwise timeOver is set,
		// and showgui's next pass shows the loss panel.
		if (startTime<timeDuration) {
			GUI.color=Color.green;
				labels.fontSize=TimerFormat.getFontSize(22);
				GUI.Box(new Rect(0.7f*w,0*h,w*0.2f,h*0.04f),"Time : "+ TimerFormat.FormatTime(Etimer),labels);
			
			} 
			else {
				timeOver = true;
			}
					// With targetscore 5, a score of 4 shows "4/5", and a score of 5 sets
					// levelcomplet.
					if (currentscore<targetscore) {
				GUI.color=Color.red;
						GUI.Box(new Rect(0.5f*w,0*h,w*0.2f,h*0.04f),"Target : "+currentscore+ "/" + targetscore,labels);
			
		
		
		
			} 
			else {
			
			levelcomplet=true;
			
			}

	}
	
	

	private void showgui()
	{
		// Each branch below runs only when exactly its own flag is set; if two flags are true at
		// once, none of them runs.
		if(timeOver==false&&levelcomplet==false&&ispaused==false&&kill==false)
		{
			startTime= Time.timeSinceLevelLoad+1;
		}
		if(timeOver==true&&levelcomplet==false&&ispaused==false&&kill==false)
		{
			// FindGameObjectsWithTag returns only active objects, so later passes find the ones
			// already disabled here no longer.
			dinosaurs = GameObject.FindGameObjectsWithTag("dianasor");
			foreach (GameObject dinosaur in dinosaurs) {
				dinosaur.SetActive(false);
			}
			if(isTimeOverAds==true)
			{
				// Lose states write 3, completion writes 2 and pause writes 1.
				PlayerPrefs.SetInt("adder",3);
				isTimeOverAds=false;
			}
			joysticks = GameObject.FindGameObjectsWithTag("joyestack");
			foreach (GameObject joystick in joysticks) {
				joystick.SetActive(false);
			}
			guns = GameObject.FindGameObjectsWithTag("gun");
			foreach (GameObject gun in guns) {
				gun.SetActive(false);
			}
			show=false;
			stopescene=true;
			// Requires an AudioSource on the same GameObject.
			GetComponent<AudioSource>().Stop();
			gamelosspanel.SetActive(true);
		}
		if(timeOver==false&&levelcomplet==true&&ispaused==false&&kill==false)
		{
			if(levelcompletedads==true)
			{
				PlayerPrefs.SetInt("adder",2);
				print( "completed");
				levelcompletedads=false;
			}
			// Unlocks the next level only when this level index is at or past the saved value, so
			// replaying an earlier level never lowers progress. The level map reads "LockedLevel".
			if(Application.loadedLevel>=PlayerPrefs.GetInt("levelss")){
				// For example, finishing scene index 3 with "levelss" at 2 stores 4 and sets
				// "LockedLevel4" to 1. Because 3 is then below 4, later passes skip this block.
				PlayerPrefs.SetInt("levelss",Application.loadedLevel+1);
				PlayerPrefs.SetInt("LockedLevel"+(Application.loadedLevel+1),1);
			}

					joysticks = GameObject.FindGameObjectsWithTag("joyestack");
					foreach (GameObject joystick in joysticks) {
						joystick.SetActive(false);
					}
					guns = GameObject.FindGameObjectsWithTag("gun");
					foreach (GameObject gun in guns) {
						gun.SetActive(false);
					}
					show=false;
					gamewinapnel.SetActive(true);
					GetComponent<AudioSource>().Stop();
					stopescene=true;
		}
		
		if(kill==true&&timeOver==false&&levelcomplet==false&&ispaused==false)
		{
			dinosaurs = GameObject.FindGameObjectsWithTag("dianasor");
			foreach (GameObject dinosaur in dinosaurs) {
				dinosaur.SetActive(false);
			}
			if(isKillAds==true)
			{
				PlayerPrefs.SetInt("adder",3);
				print ("Game_add on Player_Kill");
				isKillAds=false;
			}
			
			guns = GameObject.FindGameObjectsWithTag("gun");
			foreach (GameObject gun in guns) {
				gun.SetActive(false);
			}
			joysticks = GameObject.FindGameObjectsWithTag("joyestack");
			foreach (GameObject joystick in joysticks) {
				joystick.SetActive(false);
			}
			
			GetComponent<AudioSource>().Stop();
			show=false;
			gamelosspanel.SetActive(true);
			stopescene=true;
		}
		
		//when pause user..........
		if(kill==false&&timeOver==false&&levelcomplet==false&&ispaused==true)
		{
			if(isPauseAds==true)
			{
				print ("Game_Pause Add");
				PlayerPrefs.SetInt("adder",1);
				isPauseAds=false;
			}
			show=false;
			GetComponent<AudioSource>().Stop();
			pausepanel.SetActive(true);
				
			}
	}
	
	
	/// <summary>
	/// Chooses one of twelve textures by uneven health bands. The starting 200 shows h01, 170 shows
	/// h02, 55 shows h07, and 0 or below shows h12 and sets kill.
	/// </summary>
	private void healthbar()
	{
		if(HEALTH>180)
			GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(140),GetWidth(50),GetHeight(120)),h01);
		else if(HEALTH>160)
			GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(140),GetWidth(50),GetHeight(120)),h02);
		else if(HEALTH>130)
			GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(140),GetWidth(50),GetHeight(120)),h03);
		else if(HEALTH>110)
			GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(140),GetWidth(50),GetHeight(120)),h04);
		else if(HEALTH>80)
			GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(140),GetWidth(50),GetHeight(120)),h05);
		else if(HEALTH>60)
			GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(140),GetWidth(50),GetHeight(120)),h06);
		else if(HEALTH>50)
			GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(140),GetWidth(50),GetHeight(120)),h07);
		else if(HEALTH>40)
			GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(140),GetWidth(50),GetHeight(120)),h08);
		else if(HEALTH>30)
			GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(140),GetWidth(50),GetHeight(120)),h09);
		else if(HEALTH>20)
			GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(140),GetWidth(50),GetHeight(120)),h10);
		else if(HEALTH>0)
			GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(140),GetWidth(50),GetHeight(120)),h11);
		else if(HEALTH<=0){ 
			GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(140),GetWidth(50),GetHeight(120)),h12);
			// showgui has already run in this pass, so the defeat branch takes effect on the next
			// GUI pass.
			kill=true;
			}
	}
	
	public void restart()
	{
		
		// Reloading creates a new instance whose Start resets the static flags.
		Application.LoadLevel(Application.loadedLevelName);
	}
	public void menu(){
		
		Application.LoadLevel("manue");
	}
	
	/// <summary>
	/// Draws one dialog frame inside GroupRect, with buttons that clear the matching flag and
	/// schedule a scene change through Invoke.
	/// </summary>
	private void ShowDialog(Dialogs dialog)
	{
	
		if(dialog==Dialogs.Success)
		{
			
			GUI.BeginGroup(GroupRect);
		
			// Centres the frame horizontally: on a 1600-wide screen it is 1300 wide at x 150.
			GUI.DrawTexture(new Rect((Screen.width-GetWidth(650))/2f,GetHeight(70),GetWidth(650),GetHeight(400)),TitleTexture);
			if(GUI.Button(new Rect(GetWidth(530),GetHeight(330),GetWidth(120),GetHeight(54)),string.Empty,LevelsButtonStyle)){
					Invoke("menue",0);
			}
			
			if(GUI.Button(new Rect(GetWidth(360),GetHeight(330),GetWidth(120),GetHeight(54)),string.Empty,RestartButtonStyle)){
					show=true;
					levelcomplet=false;
					stopescene = false;
					// Invoke runs on scaled time, so timeScale is set to 1 before the delayed
					// restart is scheduled.
					Time.timeScale = 1;
					Invoke("restart",1.5f);
			}
			
			
			if(GUI.Button(new Rect(GetWidth(190),GetHeight(330),GetWidth(120),GetHeight(54)),string.Empty,NextButtonStyle)){
			}
			
			
			
			GUI.EndGroup();
			
			
		}
		
		if(dialog==Dialogs.Crashed)
		{
			
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect((Screen.width-GetWidth(650))/2f,GetHeight(70),GetWidth(650),GetHeight(400)),levelfailedtxture);
			
			if(GUI.Button(new Rect(GetWidth(180),GetHeight(330),GetWidth(200),GetHeight(54)),string.Empty,RestartButtonStyle)){
				show=true;
				kill=false;
				stopescene=false;
				Invoke("restart",.7f);
			}
			
			if(GUI.Button(new Rect(GetWidth(460),GetHeight(330),GetWidth(200),GetHeight(54)),string.Empty,LevelsButtonStyle)){
				Invoke("menue",0);
			}
			
			GUI.EndGroup();
			
		}
		
		else if(dialog==Dialogs.TimeOver)
		{
			
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect((Screen.width-GetWidth(650))/2f,GetHeight(70),GetWidth(650),GetHeight(400)),levelfailedtxture);
			
			if(GUI.Button(new Rect(GetWidth(180),GetHeight(330),GetWidth(200),GetHeight(54)),string.Empty,RestartButtonStyle)){
				show=true;
				timeOver=false;
				stopescene=false;
				Invoke("restart",.7f);
			}
			
			if(GUI.Button(new Rect(GetWidth(460),GetHeight(330),GetWidth(200),GetHeight(54)),string.Empty,LevelsButtonStyle)){
				Invoke("menue",0);
			}
			
			GUI.EndGroup();
			
		}
		
		else if(dialog==Dialogs.Paused)
		{
			
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect((Screen.width-GetWidth(650))/2f,GetHeight(70),GetWidth(650),GetHeight(400)),LevelPausedTexture);
			
			if(GUI.Button(new Rect(GetWidth(190),GetHeight(300),GetWidth(120),GetHeight(54)),string.Empty,ResumeButtonStyle)){
				stopescene=false;
				ispaused=false;
				show=true;
				Time.timeScale=1;
				isPauseAds=true;
				GetComponent<AudioSource>().Play();
				// Adds the whole seconds spent paused, as resume does.
				timeDuration+=(int)(Time.timeSinceLevelLoad-pauseTime);
			}
			
			if(GUI.Button(new Rect(GetWidth(360),GetHeight(300),GetWidth(120),GetHeight(54)),string.Empty,RestartButtonStyle)){
				Invoke("restart",.7f);
			}
			
			if(GUI.Button(new Rect(GetWidth(530),GetHeight(300),GetWidth(120),GetHeight(54)),string.Empty,LevelsButtonStyle)){
				Invoke("menue",0);
			}
			
			GUI.EndGroup();
			
		}
	}
	
	private int GetHeight(float value)
	{
		
		// Maps a coordinate on a 480-high design to the screen. On a 1080-high screen, 140 becomes
		// about 29.17 percent, or 315 pixels after truncation.
		float wantedheight=value*100/480;   //480 is standard height for design, change according to needs
		
		return (int)(Screen.height*wantedheight/100);    
	}
	private int GetWidth(float value)
	{
		
		// For example, 10 on a 1920-wide screen is 1.25 percent, or 24 pixels.
		float wantedwidth=value*100/800;   //800 is standard width for design, change according to needs
		
		return (int)(Screen.width*wantedwidth/100);    
	}
	
	void loadDisplayAd() {
		
	}
	
	/// <summary>
	/// Hides the pause panel as well as undoing what the pause branch set.
	/// </summary>
	public void resume(){
		stopescene=false;
		ispaused=false;
		show=true;
		Time.timeScale=1;
		isPauseAds=true;
		pausepanel.SetActive(false);
		GetComponent<AudioSource>().Play();
		timeDuration+=(int)(Time.timeSinceLevelLoad-pauseTime);
	}

	/// <summary>
	/// One-shot guard for the completion code; it is static, so Start re-arms it.
	/// </summary>
	public static bool levelcompletedads=true;
		/// <summary>
		/// Loads scene index 0 and sets lvlshow, so the menu opens on its level map; Start clears
		/// it on the next level load of this script.
		/// </summary>
		public void nextt(){
			Application.LoadLevel(0);
		// lvlshow is static, so this write persists into the loaded scene even though it follows
		// the load call.
		lvlshow=true;
		
	}

}

/// <summary>
/// The explicit values rank the levels, so Low &lt; Medium &lt; High holds when they are compared
/// as integers.
/// </summary>
public  enum  WaterQuality {
	High = 2,
	Medium = 1,
	Low = 0
}

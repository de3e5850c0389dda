/*
 * Runs the main menu through immediate-mode GUI: OnGUI draws one screen per pass, the quit dialog
 * first, then help, then the level map, else the main buttons, and those buttons only flip the
 * bool flags behind that choice. Start loads most button skins from Resources and unlocks level 1,
 * while loadMenu, invoked 2.5 s later, sets the main-screen positions and the play and title art.
 * Layout is given in an 800 by 480 reference space and scaled to the screen by GetWidth and
 * GetHeight. Level unlocks live in PlayerPrefs keys LockedLevel1 to LockedLevel6, and a chosen
 * level loads the scene whose build index is its number.
 */
using UnityEngine;
using System;

[System.Serializable]
public class live_manue : MonoBehaviour
{
	public GUIStyle playStyle;
	public GUIStyle moreStyle;
	public GUIStyle soundon;
	public GUIStyle soundoff;
	public GUIStyle backStyle;
	public Texture2D title;   //title
	public Texture2D aboutUs;
	public Texture2D dialogframe;
	public GUIStyle yes; // yes dialog button 
	public GUIStyle no;  // no dialog button 
	public GUIStyle help;

	public Rect playPos;
	public static bool IsSound = true;
	public bool Isdialog;
	public bool helpdialog, levelshow;
	public Rect morePos;
	public Rect titlePos;
	public Rect helpose;
	public Rect soundpos;
	public Rect aboutCPos;
	public Rect backPos;

   public Rect levelFramePos;
   public Rect backPos1;
   private bool isLoadingLevel;

   public GUIStyle  buttonStyle;
   public GUIStyle  backStyle1;
  
  
  
   // ----------------------------
   public GUIStyle  level1Texture;
   public GUIStyle  level2Texture;
   public GUIStyle  level3Texture;
   public GUIStyle level4Texture;
   public GUIStyle level5Texture;
   public GUIStyle level6Texture;
   
   
   
   
   
   // ------------------
   public Texture2D levelFrame;
   public Texture LevelLockedTexture;
    public GameObject admobInt;
 // --------------------------------
 
 
     [System.NonSerializedAttribute]
	
    public static bool isMenuAds=true;
    public virtual void  showad (){
     		
	

    	}	
 
	
	
	
	
 
  
  
    public virtual void  Awake (){

			 
         		
      	}
      	
      	
      	
      	
      	
     virtual public void loadMenu()
	{
				//play
				playStyle.normal.background=(Texture2D)Resources.Load("MainMenu/menu_Play_N");
				playStyle.hover.background=(Texture2D)Resources.Load("MainMenu/menu_Play_H");
				playStyle.active.background=(Texture2D)Resources.Load("MainMenu/menu_Play_H");
				//title
				title=(Texture2D)Resources.Load("MainMenu/Title");
				//dialogframe
				dialogframe=(Texture2D)Resources.Load("dialog_frame");
 
 				aboutUs=(Texture2D)Resources.Load("Help");
				
				//__Positions_________
				playPos = new Rect (GetWidth (530), GetHeight (101), GetWidth (250), GetHeight (65)); //Play Position
				morePos = new Rect (GetWidth (530), GetHeight (161), GetWidth (250), GetHeight (65)); //more Position
				titlePos= new Rect(GetWidth(80),GetHeight(50),GetWidth(400),GetHeight(209));  //title Position 
				helpose = new Rect (GetWidth (530), GetHeight (220), GetWidth (250), GetHeight (65)); //help Position
				// Both sides use GetWidth, so the sound button stays square instead of stretching
				// with the aspect ratio.
				soundpos=new Rect(GetWidth(10),GetHeight(400),GetWidth(60),GetWidth(60));
				aboutCPos = new	Rect(0,0, GetWidth(800),GetHeight(480));
				backPos = new Rect (GetWidth (120), GetHeight (438), GetWidth (104), GetHeight (40)); //back Position

		}
	
	
	virtual public void Start()
	{

  	// Until loadMenu runs, the main screen draws with whatever positions and play and title art
  	// the fields already hold.
  	Invoke("loadMenu",2.5f);
	// Next on a level's win panel opens the menu on the level map.
	levelshow=gui_script.lvlshow;
	// IsSound outlives the scene, so a menu loaded with the sound off keeps its music off.
	if(!IsSound)GetComponent<AudioSource>().Stop();
  	if(isMenuAds==true)
    isMenuAds=false;





		//_________dialog________________
		yes.normal.background=(Texture2D)Resources.Load("Yes_OFF");
		yes.hover.background=  (Texture2D)Resources.Load("Yes_ON");
		yes.active.background= (Texture2D)Resources.Load("Yes_ON");
		//_________dialog____________
		no.normal.background =  (Texture2D)Resources.Load("No_OFF");
		no.hover.background =   (Texture2D)Resources.Load("No_ON");
		no.active.background =  (Texture2D)Resources.Load("No_ON");
		//___________more_____
		
		
		
		
		
        moreStyle.normal.background=(Texture2D)Resources.Load("MainMenu/more-games_off");
		moreStyle.hover.background=(Texture2D)Resources.Load("MainMenu/more-games_on");
		moreStyle.active.background=(Texture2D)Resources.Load("MainMenu/more-games_off");
		//__________ sound
		soundon.normal.background=(Texture2D)Resources.Load("MainMenu/music_on");
		soundon.hover.background=(Texture2D)Resources.Load("MainMenu/music_on");
		soundon.active.background=(Texture2D)Resources.Load("MainMenu/music_on");
		soundoff.normal.background=(Texture2D)Resources.Load("MainMenu/music_off");
		soundoff.hover.background=(Texture2D)Resources.Load("MainMenu/music_off");
		soundoff.active.background=(Texture2D)Resources.Load("MainMenu/music_off");
		//---------help--------
		help.normal.background=(Texture2D)Resources.Load("MainMenu/menu_Help_N");
		help.hover.background=(Texture2D)Resources.Load("MainMenu/menu_Help_H");
		help.active.background=(Texture2D)Resources.Load("MainMenu/menu_Help_H");
		//--back button---
		backStyle.normal.background=(Texture2D)Resources.Load("back");
		backStyle.hover.background=(Texture2D)Resources.Load("back-on");
		backStyle.active.background=(Texture2D)Resources.Load("back-on");
		
		

													// Centred horizontally: on a 1600-wide screen the
													// 670-unit frame is 1340 wide and starts at x 130.
													levelFramePos=new Rect((Screen.width-GetWidth(670))/2f,GetHeight(80),GetWidth(670),GetHeight(400));
											         backPos1=new Rect(GetWidth(10),GetHeight(438),GetWidth(104),GetHeight(40));
				///LavelLockedtextur
				      	                     LevelLockedTexture = (Texture)Resources.Load("LevelsMenu/lock");
		//________
		levelFrame= (Texture2D)Resources.Load("LevelsMenu/level screen");

				//______backStyle1_______
	        backStyle1.normal.background = (Texture2D)Resources.Load("back");
	        backStyle1.hover.background = (Texture2D)Resources.Load("back-on");
	        backStyle1.active.background = (Texture2D)Resources.Load("back-on");

   
    // loade all GUI style ///////////
    
    
					//______________   level 1 texture ____________________
       			 //_________ normal
       		    level1Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 1");

		       // ________ hover
       		    level1Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 1");

		       // _________ active
       		    level1Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 1");





      		//______________ level2 textur _____________________

        	// _____________ normal
       		    level2Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 2");
		     
		       // _____________ hover
       		    level2Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 2");
		        
		       // _____________ active
       		    level2Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 2");



     
				    	 
				    	 
				    	 //____________   level3   _________________
				    	 // _________ normal
       		    		 level3Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 3");
		    		     
		   				 // ___________ hover
       		    		 level3Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 3");
				        
				       // __________ active
       		    			level3Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 3");
   
					
					//________________ level 4 __________________
				       // _________ normal
       		    			level4Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 4");
				      
				       // _________ hover
       		    			level4Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 4");
		     			   	
		     			   	
		     			   // _________ active
       		    			level4Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 4");
		  
		   
		   
		   
		   
		   //__________ level 5 ____________________
		   										// _________ normal
       		    									 level5Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 5");
				   										 
				    									// _________ hover
       		    									 	level5Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 5");
		        
		       										// _________ active
       		   						 					level5Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 5");
				   
		   //________________ level 6 texture ______________
		   
		   		   								
		   
		   
		       								// _________ normal
       		    									level6Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 6");
				      
				       // _________ hover
       		    									level6Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 6");
		  
		   
		   
		       // _________ active
       		    									level6Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 6");





      // Level 1 is unlocked on every start, since createLevelItem treats a missing key, read as 0,
      // as locked.
      PlayerPrefs.SetInt ("LockedLevel1", 1);
      PlayerPrefs.Save ();
	}
    
    
    
    
    
    
    
	virtual public void Update()
	{
		// Escape only opens the quit dialog; the No button is the only way to close it again.
		if(Input.GetKeyDown(KeyCode.Escape))
		Isdialog=true;

	}
	virtual public void OnGUI()
	{
		// The branch order sets priority: a quit request covers help, the level map and the main
		// screen.
		if (Isdialog) 
			quitdialog ();
		else if (helpdialog) 
			showAboutWindow ();
        else if (levelshow) 
			MapMenu ();
		
		else 
		showgui ();
			

	}
	
		public virtual void showgui()
	{
       
        GUI.DrawTexture(titlePos,title);
        if(GUI.Button(playPos,"",playStyle))
        {
         	// Play only switches to the level map; a scene loads from a level button there.
         	levelshow=true;
      	 
      	}
        
        //More____
        
        if (GUI.Button(morePos, "", moreStyle))
		  	   Application.OpenURL("https://games.example/more-games");
																						
			
			  
         
            
           
      
    
    
    // help
    
    
    if( GUI.Button(helpose,"",help))
    {
		helpdialog=true;
		
		
	}
    //sound
    if(IsSound)
      if(GUI.Button(soundpos,"",soundon))
		{IsSound=false;
		// Needs an AudioSource on this GameObject. IsSound is static: the creatures' bite sound reads it too.
		GetComponent<AudioSource>().Stop();}
    if(!IsSound)
      if(GUI.Button(soundpos,"",soundoff))
		{IsSound=true;
		GetComponent<AudioSource>().Play();}
    
    
    
     
	}
	
	
	
	
	
	
		
	virtual public void quitdialog()
	{
		// The frame and both buttons are placed in reference units, so the dialog keeps its layout
		// on any screen size.
		GUI.DrawTexture(new Rect(GetWidth(180),GetHeight(100),GetWidth(550),GetHeight(350)),dialogframe);
		
		if (GUI.Button (new Rect (GetWidth (280), GetHeight (300), GetWidth (80), GetHeight (80)), "", yes))
			Application.Quit () ;
		// No only clears Isdialog; OnGUI then falls back to whichever other screen flag is set.
		if (GUI.Button (new Rect (GetWidth (540), GetHeight (300), GetWidth (80), GetHeight (80)), "", no)) 
			Isdialog = false;
	}	
	virtual public int GetHeight(float value)
	{
		// Scales from the 480-high reference: GetHeight(240) on a 1080-high screen gives f = 50
		// and 1080 * 50 / 100 = 540, truncated to an int.
		float f = value * 100 / 480;
		return (int)(Screen.height * f / 100);
	}

	virtual public int GetWidth(float value)
	{
		// Same scaling against an 800-wide reference: GetWidth(400) on a 1920-wide screen gives
		// 960.
		float f = value * 100 / 800;
		return (int)(Screen.width * f / 100);
	}
    virtual public void MapMenu()
	{  
		// The frame is drawn first so the level buttons lie on top; the six items sit in two rows
		// of three at reference heights 220 and 320.
		GUI.DrawTexture(levelFramePos,levelFrame);
		// Back returns to the main screen, but the level buttons below are still drawn and checked
		// in this pass.
		if (GUI.Button(backPos1, "", backStyle1))
		levelshow= false;
     
    
    
    
   	if(isLoadingLevel)
   	{
   	
   	}
     // level 1    
    createLevelItem(1, GetWidth(170),GetHeight(220), GetWidth(110), GetHeight(60),level1Texture);
    createLevelItem(2, GetWidth(330),GetHeight(220), GetWidth(110), GetHeight(60),level2Texture);
    createLevelItem(3, GetWidth(500),GetHeight(220), GetWidth(110), GetHeight(60),level3Texture);
    createLevelItem(4, GetWidth(170),GetHeight(320), GetWidth(110), GetHeight(60),level4Texture);
    createLevelItem(5, GetWidth(330),GetHeight(320), GetWidth(110), GetHeight(60),level5Texture);
    createLevelItem(6, GetWidth(500),GetHeight(320), GetWidth(110), GetHeight(60),level6Texture);
   
	}
	

    /// <summary>
    /// Lock state is read from PlayerPrefs on every GUI pass, so a saved unlock shows as soon as
    /// the map draws again.
    /// </summary>
    virtual public void  createLevelItem(int level,float x,float y,float w,float h, GUIStyle lvltextur){
    
    
    
					        bool isGetLocked;
					  //_________locked or unlocked_____
					        if (PlayerPrefs.GetInt ("LockedLevel"+level)==0) {
					            isGetLocked = true;
					        } else {
					            isGetLocked = false;
					        }


        
        Rect rect =new Rect (x,y,w,h);
      

    		// GUI.Button is evaluated first, so a locked level still draws its button and takes
    		// the click, but nothing loads.
    		if (GUI.Button(rect,"",lvltextur) && !isGetLocked )
    		{
                isLoadingLevel = true;
               // Level n loads the scene at build index n, the same number the creatures compare
               // against Application.loadedLevel.
               Application.LoadLevel(level);
               
              }


        
        
        
					        if (isGetLocked==false) {
					            
					        }

					        if (isGetLocked==true) {
					            // buttonStyle is shared, so each locked item sets its background
					            // to the lock texture before drawing.
					            buttonStyle.normal.background =(Texture2D) LevelLockedTexture;

					            // The lock sits 70 and 35 reference units into the level button,
					            // and clicking it does nothing.
					            if (GUI.Button(new Rect(x+GetWidth(70),y+GetHeight(35),GetWidth(50),GetHeight(65)),"",buttonStyle))
					            {
					            }
					        }

        
        }	

	
	
	
	
	
    
 
    virtual public void loadDisplayAd()
    {

    }
    virtual public void Load()
	{
	}
	
	
	
	virtual public void showAboutWindow()
	{
		GUI.DrawTexture(aboutCPos,aboutUs);
		// Back clears helpdialog; until then the 800 by 480 help image covers the whole screen.
		if (GUI.Button (backPos, "", backStyle))
			helpdialog = false;
       }
	
	
	
	
	
	
	
	
	public virtual void Main() {
	}
	 
}

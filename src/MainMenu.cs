/*
 * Runs the title scene. Awake and Start reset stored values and prepare a Chartboost interstitial,
 * and OnGUI draws one of two screens chosen by stageselection. The title screen's play button
 * shows the cached interstitial and switches to stage selection. On that screen six buttons load
 * scenes 1 to 6 and a back button returns to the title screen. Escape quits from either screen,
 * and layout uses the same 2048 by 1536 design space scaled to the screen.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	
	public Texture2D BGtexture;
	public Texture2D titletexture;
	
	
	public GUIStyle plybtnstyle;
	public GUIStyle SoundBtnstyle;
	public GUIStyle SoundBtnstyle2;
	
	public AudioClip Buttonclicksound;
	public bool sound;
	private Vector3 scale;
	
	public int x1, y1, x2, y2, x3, y3, x4, y4, x5, y5, x6, y6, x7, y7, x8, y8, x9, y9, x10, y10, x11, y11,x12,y12;
	
	public bool PaidVersion;
	
	public Texture2D stageBGtexture, stage1texture, stage2texture, stage3texture, stage4texture, stage5texture, stage6texture;
	public GUIStyle Stg1Btnstyle,Stg2Btnstyle,Stg3Btnstyle,Stg4Btnstyle,Stg5Btnstyle,Stg6Btnstyle, backBtnstyle;
	/// <summary>
	/// Picks which screen OnGUI draws: false shows the title screen, true the stage grid.
	/// </summary>
	public bool stageselection;
	public int x;
	
	
	
	
	
	public float originalWid = 2048f;
	public float originalHeig = 1536f;
	
	void Awake()
	{

				// Resets FPStimeout and deadrobo to 0 each time this scene's object wakes.
				Application.targetFrameRate= 60; 
		PlayerPrefs.SetInt ("FPStimeout",0);
		PlayerPrefs.SetInt ("deadrobo",0);
		
	}
	// Use this for initialization
	void Start () {
		// Creates the sniperwarrater key with 0 only when it is absent, so a stored 1 from the
		// offer page's buttons survives later launches.
		if(PlayerPrefs.HasKey("sniperwarrater"))
		{
			
		}
		else
		{
			PlayerPrefs.SetInt("sniperwarrater",0);
		}
		
		Chartboost.init("YOUR_CHARTBOOST_APP_ID","YOUR_CHARTBOOST_APP_SIGNATURE","", "", true);
		
		// Caches an interstitial up front so the play button's showInterstitial has one ready;
		// skipped when one is already cached.
		if(!Chartboost.hasCachedInterstitial("default"))
		{
			Chartboost.cacheInterstitial("default");
		}
		
	}
	
	void OnGUI()	
	{
		
		scale.x = Screen.width/originalWid; // calculate hor scale
		
		scale.y = Screen.height/originalHeig;
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// Checked before GUI.matrix is changed, so returning early leaves the matrix untouched and
		// needs no restore.
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
			return;
		}
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		if(!stageselection)
		{
			
			
			GUI.DrawTexture(new Rect (0, 0, originalWid, originalHeig), BGtexture);               // To Display Image Texture
			
			GUI.DrawTexture(new Rect (originalWid-1942, originalHeig-1550, 1817, 277), titletexture);
			
			// At design size this button spans x 1327 to 1779 and y 896 to 1134.
			if(GUI.Button(new Rect (originalWid-721, originalHeig-640, 452, 238),"", plybtnstyle))
			{
				stageselection = true;
				Chartboost.showInterstitial("default");
			}
			
			// Clears the sound flag and opens an external page.
			if(GUI.Button(new Rect (18, originalHeig-455, 442, 465),"", SoundBtnstyle))
			{

				sound = false;

				
				
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames.third");
				
			}	
			
		}
		
		else
		{
			GUI.DrawTexture(new Rect (0, 0, originalWid, originalHeig), stageBGtexture);              // To Display StageMenu Image Texture
			
			if(GUI.Button(new Rect (originalWid-2031, originalHeig-1510, 255, 298), "", backBtnstyle))   // To Exit to MainMenu
			{
				AudioSource.PlayClipAtPoint(Buttonclicksound, transform.position);
				stageselection = false;
			}
			
			// Stage images are drawn before the buttons so each button, which overlaps the lower
			// part of its image, renders on top.
			GUI.DrawTexture(new Rect (143, 368, 463, 392), stage1texture);   // To Show Text Image
			GUI.DrawTexture(new Rect (802, 368, 463, 392), stage2texture);
			GUI.DrawTexture(new Rect (1450, 368, 463, 392), stage3texture);
			GUI.DrawTexture(new Rect (802, 984, 463, 392), stage4texture);
			GUI.DrawTexture(new Rect (1450, 984, 463, 392), stage5texture);
			
			GUI.DrawTexture(new Rect (143, 984, 463, 392), stage6texture);
			
			// Each stage button plays the click sound, caches a new interstitial if the one from
			// Start was used, and loads the scene whose build index equals the stage number.
			if(GUI.Button(new Rect (142, 522, 229, 229), "", Stg1Btnstyle))           // To Level 1
			{
				AudioSource.PlayClipAtPoint(Buttonclicksound, transform.position);
				if(!Chartboost.hasCachedInterstitial("default"))
				{
					Chartboost.cacheInterstitial("default");
				}
				Application.LoadLevel(1);
			}
			
			
			if(GUI.Button(new Rect (796, 522, 229, 229), "", Stg2Btnstyle))  // To Level 2
			{
				AudioSource.PlayClipAtPoint(Buttonclicksound, transform.position);
				if(!Chartboost.hasCachedInterstitial("default"))
				{
					Chartboost.cacheInterstitial("default");
				}
				Application.LoadLevel(2);
			}
			
			
			if(GUI.Button(new Rect (1442, 522, 229, 229), "", Stg3Btnstyle))   // To Level 3
			{
				AudioSource.PlayClipAtPoint(Buttonclicksound, transform.position);
				if(!Chartboost.hasCachedInterstitial("default"))
				{
					Chartboost.cacheInterstitial("default");
				}
				Application.LoadLevel(3);
			}
			
			
			
			if(GUI.Button(new Rect (131, 1146, 229, 229), "", Stg4Btnstyle))  // To Level 4
			{
				AudioSource.PlayClipAtPoint(Buttonclicksound, transform.position);
				if(!Chartboost.hasCachedInterstitial("default"))
				{
					Chartboost.cacheInterstitial("default");
				}
				Application.LoadLevel(4);
			}
			
			
			
			if(GUI.Button(new Rect (795, 1146, 229, 229), "", Stg5Btnstyle))    // To Level 5
			{
				AudioSource.PlayClipAtPoint(Buttonclicksound, transform.position);
				if(!Chartboost.hasCachedInterstitial("default"))
				{
					Chartboost.cacheInterstitial("default");
				}
				Application.LoadLevel(5);
			}
			
			
			if(GUI.Button(new Rect (1437, 1146, 229, 229), "", Stg6Btnstyle))  // To Level 6
			{
				AudioSource.PlayClipAtPoint(Buttonclicksound, transform.position);
				if(!Chartboost.hasCachedInterstitial("default"))
				{
					Chartboost.cacheInterstitial("default");
				}
				Application.LoadLevel(6);
			}
			
		}
		
		
		GUI.matrix = svMat; // restore matrix
		
	}
	
	void showAds()
	{
		
	}
}

/*
 * Draws the end-of-level overlay for a running scene. It draws nothing while Pdied and lvlclear
 * are both false, and once one is set it shows a failed or level-complete panel with replay, main
 * menu and external store buttons. The first frame of either panel requests one interstitial
 * through displayads, latched by showads. On the level-complete panel a button sets showoffer,
 * which replaces both panels with a full-screen offer page until a back button clears it. All
 * layout uses a 2048 by 1536 design space that OnGUI scales to the real screen.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
	
	public GUIStyle plybtnstyle;
	public GUIStyle ratebtnstyle;
	public GUIStyle MoreGamebtnstyle;
	public GUIStyle MoreGamebtnstyle2;

	/// <summary>
	/// Latch so the ad is requested once per panel rather than on each of the several OnGUI calls
	/// per frame; only Start resets it, so a scene reload rearms it.
	/// </summary>
	public bool showads;
	
	public Texture2D Levelcomplete;
	public Texture2D Congratstexture;
	public Texture2D Failedtexture;
	
	public GUIStyle gplus, rate2;
	
	public GUIStyle MainMenu;
	
	public GUIStyle specialoffers;
	
	public Texture2D offertexture;
	
	public bool showoffer;
	
	public GUIStyle back;
	
	public AudioClip Buttonclicksound;
	public bool sound;
	
	private Vector3 scale;
	
	
	public bool Pdied;
	public bool lvlclear;
	
	/// <summary>
	/// Design resolution that every Rect below is written in; OnGUI divides the screen size by
	/// these to get the scale.
	/// </summary>
	public float originalWid = 2048f;
	public float originalHeig = 1536f;
	
	public int x1, y1, x2, y2, x3, y3, x4, y4, x5, y5, x6, y6, x7, y7, x8, y8, x9, y9, x10, y10;
	
	public bool PaidVersion;
	// Use this for initialization
	void Start () {
	
		// Start runs again on each scene reload, so replay resets the flags and the stored
		// FPStimeout value to 0.
		PlayerPrefs.SetInt ("FPStimeout",0);
		Pdied = false;
		lvlclear= false;
		showads = false;
		showoffer = false;
		
	}
	
	void OnGUI()
	{
		
		// Screen.width is an int but originalWid is a float, so this is float division. On a 1024
		// by 768 screen both scales are 0.5, so the replay button at design (700, 434) sized 515
		// by 185 lands at (350, 217) sized about 258 by 93.
		scale.x = Screen.width/originalWid; // calculate hor scale
		
		scale.y = Screen.height/originalHeig;
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		if(Input.GetKey(KeyCode.Escape))
		{
		}
		
		
		if(!showoffer)
		{
		// Pdied is tested first, so if both flags are set the failed panel wins.
		if(Pdied)
		{
			if(!showads)
			{
				displayads();
				showads = true;
			}
			
			GUI.DrawTexture(new Rect (originalWid-1615, originalHeig-1360,1118, 173), Failedtexture);  						// To Display Texture Image 
			
			if(GUI.Button(new Rect (originalWid-1348, originalHeig-1102, 515, 185), "", plybtnstyle))
			{	
				Application.LoadLevel(Application.loadedLevel);
			}
			
			
			if(GUI.Button(new Rect(originalWid-1945, originalHeig-941, 420, 476 ),"",MoreGamebtnstyle))
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames.first");

				
			}
		
		       if(GUI.Button(new Rect(originalWid-545, originalHeig-941, 420,476 ),"",MoreGamebtnstyle2))
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames.second");
				
				
			}
			
			if(GUI.Button(new Rect(595, 1261, 703, 185),"" , MainMenu))
			{
				AdMobAndroid.destroyBanner();
				Application.LoadLevel(0);
		
			}
		
			
			
		}
		else
		{
			if(lvlclear)
			{
				if(!showads)
				{
				showads = true;
					displayads();
					PlayerPrefs.SetInt("FPStimeout",2);
				}
				
				GUI.DrawTexture(new Rect (originalWid-1656, originalHeig-1421, 1208,177), Levelcomplete);  
				
				GUI.DrawTexture(new Rect (originalWid-1962, originalHeig-1243, 422, 366), Congratstexture);      // To Display Text Image 
				
				if(GUI.Button(new Rect (originalWid-1348, originalHeig-1102, 515, 185), "", plybtnstyle))
				{	
					Application.LoadLevel(Application.loadedLevel);
				}
				
				
				
				if(GUI.Button(new Rect(originalWid-545, originalHeig-941, 420, 476 ),"",MoreGamebtnstyle2))
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames.first");
				}
				
				
				if(GUI.Button(new Rect(originalWid-1945, originalHeig-941, 420, 476 ),"",MoreGamebtnstyle))
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames.third");
				}
				
				if(GUI.Button(new Rect(595, 1261, 703, 185),"" , MainMenu))
				{
					Application.LoadLevel(0);
				}
				
				
				if(GUI.Button(new Rect(1514, 1072, 384, 507),"" , specialoffers))
				{
					showoffer = true;
				}
			}
		}
		}
		else
		{
			
			GUI.DrawTexture(new Rect (0, 0, originalWid, originalHeig), offertexture);    
			
			if(GUI.Button(new Rect (5, 1268, 246, 281),"",back))
			{
				showoffer = false;
			}
			
			if(GUI.Button(new Rect (696, 798, 279, 308),"",gplus))
			{
				
				PlayerPrefs.SetInt("sniperwarrater",1);
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames.fourth");
			}
			
			if(GUI.Button(new Rect (1157, 806, 279, 259),"",rate2))
			{
				
				PlayerPrefs.SetInt("sniperwarrater",1);
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames.fourth");
			}
			
			
			if(GUI.Button(new Rect (x3, y3, x4, y4),"",back))
			{
				showoffer = false;
			}
			
		}
		
		GUI.matrix = svMat; // restore matrix
		
		
		
	}
	
	void displayads()
	{
		   // Random.Range with int arguments excludes the upper bound, so this branch runs on 0
		   // and the fallback on 1, each about half the time.
		   if(Random.Range(0,2) == 0)
		{
			AdBuddizBinding.ShowAd();
			Chartboost.showInterstitial("default");
			
			
		}
		
		else
		{
			if( AdBuddizBinding.IsReadyToShowAd() )
			{
				AdBuddizBinding.ShowAd();
			}
			else
			{
				Chartboost.showInterstitial("default");
				
			}
		}
		
	}
	
	void displayads2()
	{
		if( AdBuddizBinding.IsReadyToShowAd() )
		{
			AdBuddizBinding.ShowAd();
		}
		else
		{
			Chartboost.showInterstitial("default");
		}
	}
	
}

/*
 * Drives one enemy creature that charges the player, bites at close range and dies after five
 * bullet hits. Each frame Update reacts to the shared "mover" PlayerPrefs flag that a creature's
 * first hit raises, homes the creature in while dead is true, and calls Attack, which bites and
 * paces damage and sound through Dam and audioplay. Movement runs through Invoke and
 * InvokeRepeating by method name, so the walk and run methods are started and cancelled as
 * strings. OnCollisionEnter counts hits, raises the score and destroys the creature.
 */
using UnityEngine;
using System;

[System.Serializable]
public class dianasor_script : MonoBehaviour {
	/// <summary>
	/// Bullet hits taken: 1 raises the shared flag, 4 may show the action camera, 5 kills.
	/// </summary>
	public int count;
	public Transform Target;
	public int Distanc;
	public Texture tex;
	public bool kill1;
	public int DistBull;
	public GameObject bullet;
	public bool dead;
	public int i;
	public bool Active;
	public GameObject actioncam;
	public float delay;
	public float adelay;
	 
	public virtual void  Start (){
		// Sentinel well above the 10-unit dodge range; devalue restores it every 0.02 s, so a
		// bullet distance only counts while Update keeps measuring it.
		DistBull=100;
		if(gui_script.stopescene== false)InvokeRepeating ("devalue", 0, 0.02f);
		
	}

	public virtual void stopMover()
	{
		PlayerPrefs.SetInt("mover",0);
		
	}
public virtual void  Update (){
// PlayerPrefs is shared, so any creature whose Update runs before stopMover clears the flag 0.01 s
// later also reacts to a hit on another creature.
if(PlayerPrefs.GetInt("mover")==1)

	{
		// A creature killed by its fifth hit only clears the flag. The charge under way is
		// cancelled first, so a later flag does not add a second run.
		if(count<5)
		{
			dead=true;
			CancelInvoke("Walk_To_Player");
			CancelInvoke("Running");
			CancelInvoke("Walk_To_Player2");
			CancelInvoke("Running2");
			GetComponent<Animation>().Play("swing1",PlayMode.StopSameLayer); 
			Invoke("Walk_To_Player",1);
		}
		Invoke("stopMover",0.01f);
		
	}
// While dead is set the creature heads for a point 22 units past the target on z, at 15 units per
// second.
if(dead==true)
		{  transform.LookAt(Target);
				transform.position=Vector3.MoveTowards(transform.position,new Vector3(Target.position.x,Target.position.y,Target.position.z+22),Time.deltaTime*15);
		}
// A dead creature no longer bites or dodges.
if(gui_script.stopescene== false && count<5)
       {
			Distanc=(int)(Vector3.Distance(Target.position,transform.position)); 
			Attack ();
			if(bullet)
						 DistBull=(int)(Vector3.Distance(bullet.transform.position,transform.position)); 
			// Active makes this dodge happen once: a bullet within 10 units restarts the charge
			// through Walk_To_Player2 after 2 s.
			if(DistBull<10 && dead==false && Active==false)
						{
							Active=true;
							CancelInvoke("Running");
							CancelInvoke("Walk_To_Player");
							Invoke("Walk_To_Player2",2);
							print("dead");
							dead=true;
						}
		
		}

	}

public virtual void  OnCollisionEnter ( Collision collision  ){
		 				if(gui_script.stopescene== false)
								{  if(collision.other.tag=="Bullet")
												{
													count++;
												if(count==1)
												{			PlayerPrefs.SetInt("mover",1);
															print(count);
												}
												if(count==4){
																	// On the fourth hit the action camera shows only
																	// when the score is five times the loaded scene
																	// index minus one, e.g. scene 3 with score 14.
																	if(Application.loadedLevel==1){ if( gui_script.currentscore==4)actioncam.SetActive(true);}
																	if(Application.loadedLevel==2){ if( gui_script.currentscore==9)actioncam.SetActive(true);}
																	if(Application.loadedLevel==3){ if( gui_script.currentscore==14)actioncam.SetActive(true);}
																	if(Application.loadedLevel==4){ if( gui_script.currentscore==19)actioncam.SetActive(true);}
																	if(Application.loadedLevel==5){ if( gui_script.currentscore==24)actioncam.SetActive(true);}
																	if(Application.loadedLevel==6){ if( gui_script.currentscore==29)actioncam.SetActive(true);}
												}
												if(count==5)
												{
													dead=false;
													gui_script.currentscore=gui_script.currentscore+1;
						  								CancelInvoke("Attack");// stop zombie attack 
														CancelInvoke("Running");//stop zombie
														CancelInvoke("Walk_To_Player");//stop zombie
														CancelInvoke("Walk_To_Player2");//stop zombie
														CancelInvoke("Running2");//stop zombie
															GetComponent<Animation>().Play("die",PlayMode.StopSameLayer); //zombie die
															Destroy(gameObject,5); 
								
								
								}
												// Scheduled on every bullet hit, so the action
												// camera turns off 5 s after each one.
												Invoke("hideActioncam",5);
						  	
								}
								}
								 
		
		}
public virtual void  hideActioncam (){
	actioncam.SetActive(false);

	}
public virtual void  Walk_To_Player (){
		if(gui_script.stopescene== false)
      {
			transform.LookAt(Target);
			// The float is truncated toward zero, so the sideways hop is mostly -9 to 9 units and
			// 0 comes up about twice as often as any other step.
			i=(int)UnityEngine.Random.Range(-10f,10f);
			Vector3 pos=transform.position;
			pos.x=transform.position.x+i;
			transform.position=pos;
			GetComponent<Animation>().Play("run",PlayMode.StopSameLayer);
			// Repeats are not cancelled here; callers cancel Running first, or a second repeat
			// would add a second step each tick.
			InvokeRepeating ("Running", 0f, 0.03f);
		}
	}
public virtual void  Walk_To_Player2 (){
		if(gui_script.stopescene== false)
      {
			transform.LookAt(Target);
			i=(int)UnityEngine.Random.Range(-10f,10f);
			Vector3 pos=transform.position;
			pos.x=transform.position.x+i;
			transform.position=pos;
			GetComponent<Animation>().Play("run",PlayMode.StopSameLayer);
			InvokeRepeating ("Running2", 0f, 0.03f);
		}
	}
public virtual void  Running (){
		if(gui_script.stopescene== false)transform.Translate(Vector3.forward  * Time.deltaTime *5);

		}
public virtual void  Running2 (){
		if(gui_script.stopescene== false)
      	transform.Translate(Vector3.forward  * Time.deltaTime *5);


		}
public virtual void  Attack (){
		
		
		
        if(gui_script.stopescene== false)
      {
		bullet=GameObject.FindGameObjectWithTag("Bullet"); 
	     // Called every frame, so within 30 units a run animation is queued each frame, and within
	     // 25 units it is cancelled again for the bite.
	     if(Distanc<30	)
		      {
			 Invoke("animat",0);
		if(Distanc<25	)
		    													{ 
																GetComponent<Animation>().Play("swing1",PlayMode.StopSameLayer); //zombie attack
																Dam ();//Damage hit point 
																audioplay();
																CancelInvoke("animat");//stop zombie
																CancelInvoke("Running");//stop zombie
																CancelInvoke("Running2");//stop zombie
																kill1=true; 
		    													}
			    	
		    													
                        } 
		
		
		}
		

		}
public virtual void  animat (){
		if(gui_script.stopescene== false)
		{
		GetComponent<Animation>().Play("run",PlayMode.StopSameLayer);
		}
	}
public virtual void  OnGUI (){
		
if(gui_script.stopescene== false)
      {
						if(kill1==true)
						GUI.DrawTexture(new Rect(0 ,0, Screen.width,Screen.height),tex);
		}
		}
public virtual void  devalue (){

		if(gui_script.stopescene== false)
		DistBull=100;

		}
public virtual void  Dam (){
	if(gui_script.stopescene== false)
		{
	// delay starts at 0, so the first bite only stamps the time; damage starts 0.2 s later and
	// then takes 5 health every 0.2 s, 25 per second of contact.
	if(delay==0)
		delay=Time.time;
		if(Time.time >= (delay + 0.2f))
		{
	gui_script.HEALTH -= 5 ;
	
				delay=Time.time;
		}
	}
	}
public virtual void  audioplay (){
	
	
	if(gui_script.stopescene== false)
		{
	if(live_manue.IsSound==true)
	{
	// Same pacing as Dam but once per second; when gui_script.kill is set the clip is stopped
	// right after it starts.
	if(adelay==0)
	adelay=Time.time;
		if(Time.time >= (adelay + 1))
		{
			Target.GetComponent<AudioSource>().Play();
				print("nva");
				adelay=Time.time;
				if(gui_script.kill==true)
				Target.GetComponent<AudioSource>().Stop();
		}
	}
		}
		
	}
	public virtual void Main() {
	}
}

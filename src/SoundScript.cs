/*
 * Plays all music and sound effects from one persistent object. Awake keeps only the first
 * instance, adds one AudioSource per clip to it, and keeps it across scene loads. Other scripts
 * reach it through Instance to trigger effects. Each frame, Update starts or stops the menu and
 * gameplay music by scene name. While PausingGame.GamePausedBool is set it pauses whichever
 * effects are playing and marks them. When the pause ends it plays each marked one again.
 */
using UnityEngine;

public class SoundScript : MonoBehaviour {
    
    private AudioSource backgroundSource;
    private AudioSource shotGunShot;
    private AudioSource blastExplosion;
    private AudioSource menuSource;
    private AudioSource enemyFiring;
    private AudioSource reloadSound;
    private AudioSource emptyClipSource;
	private AudioSource tigerSource;
	
	public static bool MusicStop;
    public static bool SoundStop = false;
    
    public AudioClip menuSound, inGameSound, shotGunSound, explosionSound,enemySound,reloadGun,emptyGunClip,tigerAudioClip;
    public float pitchValue;
    
    private bool playerGunSoundPaused;
    private bool enemyGunSoundPaused;
    private bool explosionSoundPaused;
    private bool reloadSoundPaused;

    private bool menuSoundBool;
    private bool bgSoundBool;
	private bool emptyClipBool;
	private bool tigerClipBool;
    
    public  static SoundScript obj;
    /// <summary>
    /// Set by the first Awake to run; stays null until then, so Instance callers depend on this
    /// object having woken.
    /// </summary>
    private static SoundScript instance;
    
    public static SoundScript Instance
        {
            get
                {
                    return instance;
                }
        }
        
       /// <summary>
       /// Adds a separate AudioSource component to this object with the given clip, looping,
       /// play-on-awake and volume, so that clips can sound at the same time.
       /// </summary>
       AudioSource AddAudio (AudioClip clip, bool loop, bool playAwake, float vol) {
    AudioSource newAudio;                                                            // Create a new AudioSource on the object containing this function
    newAudio = gameObject.AddComponent<AudioSource>();                                   // Uses the following four parameters to configure the source
    newAudio.clip = clip; 
    newAudio.loop = loop;
    newAudio.playOnAwake = playAwake; 
    newAudio.volume = vol;                                                          
    return newAudio;
}
void  Awake (){
	// A copy arriving with a later scene destroys itself, so only the first one keeps playing.
	if(instance != null && instance != this) 
	{
        Destroy(this.gameObject);
        return;
    } else 
    {
        instance = this;
    }
	DontDestroyOnLoad(gameObject);
        
        // No source plays on awake; only the menu and in-game music loop.
        menuSource = AddAudio (menuSound, true, false, 0.35f);
        backgroundSource = AddAudio (inGameSound, true, false, 0.75f);
        shotGunShot = AddAudio (shotGunSound, false, false, 0.95f);
        blastExplosion = AddAudio (explosionSound, false, false, 0.75f);
        enemyFiring = AddAudio(enemySound, false, false, 0.35f);
        reloadSound = AddAudio(reloadGun, false, false, 0.95f);
        emptyClipSource = AddAudio(emptyGunClip, false, false, 0.95f);
		tigerSource = AddAudio(tigerAudioClip, false, false, 1.25f);
        // True means the music may be started; Update clears it after Play so the track is not
        // restarted each frame.
        menuSoundBool = true;
        bgSoundBool = true;
        
}
void  Update (){
         
         if(Application.loadedLevelName == "menuScene" && menuSoundBool)
         {
             menuSource.Play();
             menuSoundBool = false;
         }
                
	     else if(Application.loadedLevelName != "menuScene")
	     {
             // Any other scene stops the menu music and re-arms its flag for the next return to
             // the menu.
             menuSource.Stop();
             menuSoundBool = true;
         }
         
         
	     if(Application.loadedLevelName == "gamePlay" && bgSoundBool)
         {
             backgroundSource.Play();
             bgSoundBool = false;
         }
                
	     else if(Application.loadedLevelName != "gamePlay")
         {
	           backgroundSource.Stop();
 	           bgSoundBool = true;
         }
         
         // Pausing is checked after the music branches, so it overrides them in the same frame.
         if(PausingGame.GamePausedBool)
         {
             if(Application.loadedLevelName == "gamePlay")
             {
                 // With bgSoundBool back to true, the gameplay branch calls Play again next frame
                 // and this block then pauses it. When the pause ends, that Play call goes
                 // unpaused and the music continues.
                 backgroundSource.Pause();
                 bgSoundBool = true;
             }
             
             // Only effects that are playing at the moment of pausing are marked, and only marked
             // ones are played again afterwards.
             if(shotGunShot.isPlaying)
             {
                shotGunShot.Pause();
                playerGunSoundPaused = true; 
             }
	         if(enemyFiring.isPlaying)
             {
	             enemyFiring.Pause();
                 enemyGunSoundPaused = true;   
             }
             if(reloadSound.isPlaying)
             {
                 reloadSound.Pause();
                 reloadSoundPaused = true;
             }
             if(blastExplosion.isPlaying)
             {
                blastExplosion.Pause();
                explosionSoundPaused = true;
             }
			if(emptyClipSource.isPlaying)
			{
				emptyClipSource.Pause();
				emptyClipBool = true;
			}
			if(tigerSource.isPlaying)
			{
				tigerSource.Pause();
				tigerClipBool = true;
			}
         }
         else
         {
			
             if(playerGunSoundPaused)
             {
                // Play is called to bring back each paused effect.
                shotGunShot.Play();
                
                playerGunSoundPaused = false;
             }

             if(enemyGunSoundPaused)
             {
                 enemyFiring.Play();
                
                 enemyGunSoundPaused = false;
             }
             if(reloadSoundPaused)
             {
                 reloadSound.Play();
                 reloadSoundPaused = false;
             }
             if(explosionSoundPaused)
             {
                blastExplosion.Play();
                
                explosionSoundPaused = false;
             }
			 if(emptyClipBool)
			 {
				emptyClipSource.Play();
				emptyClipBool = false;
			 }
			 if(tigerClipBool)
			 {
				tigerSource.Play();
				tigerClipBool = false;
			 }
         }
}

/// <summary>
/// Called through Instance, e.g. by FiringScripts on a shot and by BulletScript on an explosion
/// hit.
/// </summary>
public void PlayGunSound (){
         shotGunShot.Play();
}

public void PlayExplosionSound(){
        blastExplosion.Play();
}

public void PlayEnemySound(){
        enemyFiring.Play();
}

public void PlayReloadSound(){
        reloadSound.Play();
}
public void PlayEmptyClip(){
		emptyClipSource.Play();
}
public void PlayTigerClip(){
		tigerSource.Play();
}
}

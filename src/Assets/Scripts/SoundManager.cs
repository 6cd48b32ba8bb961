/*
 * Maps SoundType values to AudioClips assigned in the inspector and plays them, either on this
 * object or at a world position. GetSoundTypeOfCoin picks the sound for a collected coin.
 * AudioPlay and PlayPointSound look the clip up through GetClip before playing it. The length
 * getters let callers wait for the prize and level-up clips to finish. Both play methods do
 * nothing unless GameManager's Mute flag is true. GameManager is looked up once, in Awake.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour 
{
	public static SoundManager instance;


	private GameManager gameManager;

	[HideInInspector]
	private AudioSource source;

	public AudioClip BonusCollected;
	public AudioClip CoinTable;
	public AudioClip CoinCollected;
	public AudioClip GiantActivated;
	public AudioClip LevelUp;
	public AudioClip PrizeGenerated;
	public AudioClip Regeneration;
	public AudioClip PrizeCollected;
	public AudioClip Shake;
	public AudioClip OpenWall;
	public AudioClip CloseWall;

	[HideInInspector]
	public SoundType  soundType;

   void  Awake ()
	{
		instance = this;
		gameManager = FindObjectOfType(typeof(GameManager)) as GameManager;

	}
	
    public   void  AudioPlay ( SoundType  type )
	{
		// Sound plays only while gameManager.Mute is true, and the flag is read on every call.
		if (gameManager.Mute)
		{
			AudioClip clip = GetClip(type);
			if (clip == null)
				return;

			// Each call adds its own AudioSource so overlapping sounds do not cut each other off.
			// Destroy, delayed by the clip length, removes that component once the clip ends.
			source = gameObject.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
			Destroy(source, clip.length);
		}
	}
	
  private  AudioClip GetClip ( SoundType  type )
	{
		AudioClip clip = null;

		// Sound_None leaves clip null, as does any value without a case, and both play methods
		// treat null as silence.
		switch (type)
		{
		case SoundType.Sound_None:
			clip = null;
			break;
		case SoundType.Sound_BonusXPCollected:
			clip = BonusCollected;
			break;
		case SoundType.Sound_CoinOnTable:
			clip = CoinTable;
			break;
		case SoundType.Sound_CoinCollected:
			clip = CoinCollected;
			break;
		case SoundType.Sound_GiantActivated:
			clip = GiantActivated;
			break;
		case SoundType.Sound_Levelup:
			clip = LevelUp;
			break;
		case SoundType.Sound_PrizeGenerated:
			clip = PrizeGenerated;
			break;
		case SoundType.Sound_Regeneration:
			clip = Regeneration;
			break;	
		case SoundType.Sound_PrizeCollected:
			clip = PrizeCollected;
			break;
		case SoundType.Sound_Shake:
			clip = Shake;
			break;
		case SoundType.Sound_OpenWall:
			clip = OpenWall;
			break;
		case SoundType.Sound_CloseWall:
			clip = CloseWall;
			break;
		}

		return clip;
	}

   public  SoundType  GetSoundTypeOfCoin ( CoinBase _coinBase )
	{
		// GiantCoin maps to Sound_None and so plays nothing. Any coin type not tested here falls
		// back to Sound_CoinOnTable.
		if (_coinBase.cointType ==  CoinBase.CoinType.CoinNormal)
		{
			return  SoundType.Sound_CoinCollected  ;
		}
		else if (_coinBase.cointType == CoinBase.CoinType.CoinPrize)
		{
			return  SoundType.Sound_PrizeCollected  ;
		}
		else if (_coinBase.cointType == CoinBase.CoinType.GiantCoin)
		{
			return  SoundType.Sound_None ;
		}
		else if (_coinBase.cointType == CoinBase.CoinType.XP15)
		{
			return  SoundType.Sound_BonusXPCollected  ;
		}
		else if(_coinBase.cointType == CoinBase.CoinType.CoinWall)
		{
			return  SoundType.Sound_OpenWall  ;
		}

		return   SoundType.Sound_CoinOnTable     ;

	}

	/// <summary>
	/// play sound from position
	/// </summary>
	/// <param name="pos"></param>
	public void  PlayPointSound (SoundType  type,  Vector3  pos )
	{
		if (gameManager.Mute)
		{
			AudioClip clip = GetClip(type);
			
			
			if (clip!= null)
			{
				// PlayClipAtPoint plays from a temporary source at pos, so no component is added
				// to this object.
				AudioSource.PlayClipAtPoint(clip , pos);
			}
		}
	}

	public float GetPrizeSoundLenght ()
	{
		// Returns 0 when no clip is assigned.
		float  length = 0;
		if (PrizeCollected != null)
		{
			length = PrizeCollected.length;
		}

		return length;
	}

	public float GetLevelUpSoundLenght ()
	{
		float  length = 0;
		if (LevelUp != null)
		{
			length = LevelUp.length;
		}
		
		return length;
	}

	/// <summary>
	///  type sounds in game
	/// </summary>
	public  enum    SoundType 
	{
		///< Sound - None
		 Sound_None,  
		///< Sound - BonusXPCollected
		 Sound_BonusXPCollected  ,  
		///< Sound - CoinOnTable
		 Sound_CoinOnTable   , 
		///< Sound - CoinCollected
		 Sound_CoinCollected ,  
		///< Sound - GiantActivated
		 Sound_GiantActivated ,  
		///< Sound - Levelup
		 Sound_Levelup  ,  
		///< Sound - PrizeGenerated
		 Sound_PrizeGenerated , 
		///< Sound - Regeneration
		 Sound_Regeneration ,  
		///< Sound - PrizeCollected
		Sound_PrizeCollected ,   
		///< Sound - Shake
		Sound_Shake,
		///< Sound - OpenWall
		Sound_OpenWall,
		///< Sound - CloseWall
		Sound_CloseWall
	}



}

/*
 * Runs a prize wheel of 20 sectors drawn with immediate-mode GUI. InitWeelMode switches
 * GameManager to ViewMenu and hides the ClosePanel objects. SetState calls StartWeel to speed the
 * wheel up or StopWeel to begin slowing it, and OnGUI advances angle and velocity on every GUI
 * event. When the wheel rests, the angle snaps to an 18° sector and that sector's coinsCount entry
 * is added through ScoreManager. Three seconds later CloseWeel restores the panels, the buttons
 * and Playing mode. actionState moves Start → Spinning → Stoped → Stop and back to Start.
 */
using UnityEngine;

public class SpinWeelManager : MonoBehaviour {
	public static SpinWeelManager instance;

	public UIButton StartButton;
	public UIButton StopButton;

	/// <summary>
	/// Indexed by sector 0–19, so it needs at least 20 entries.
	/// </summary>
	public int[] coinsCount;

	/// <summary>
	/// Stoped is the slowing phase; in Stop the wheel is at rest and is only redrawn.
	/// </summary>
	private enum ActionState{ Start=0, Spinning, Stoped, Stop};
	private float  angleVelocity;
	private float  angleAcceleration;
	private float  angleCurrent;
	private float  maxVelocity;
	private float  prevTime;
	private ActionState   actionState;
	/// <summary>
	/// Multiplies the acceleration; OnGUI lowers it to stretch out the end of the slowdown.
	/// </summary>
	private float  factor;
	private float  time;

	public UIDrawTexture texture_wheel;
	public UIDrawTexture texture_wheel_bg;
	public UIDrawTexture texture_pin;

	public UILabel ViewerText;
	public UIPanel SpeenWeel;
	public GameObject[] ClosePanel;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Raises the start event.
	/// </summary>
	public void InitWeelMode()
	{

		if (GameManager.instance) {
			// TapManager ignores taps outside Playing mode, so taps do not drop coins while the
			// wheel is open.
			GameManager.instance.gameMode = GameManager.GameMode.ViewMenu;
		}

		angleVelocity = 0;
		angleAcceleration = 0;
		angleCurrent = 0;

		actionState = ActionState.Start;

		if (ClosePanel.Length > 0) 
		{
			foreach(GameObject go in ClosePanel)
			{
				go.SetActive(false);
			}
		}
	}
	

	public void  SetState (WeelButton.Init init)
	{
		if (init == WeelButton.Init.Start)
		{
			StartWeel();
		}else
		{
			StopWeel();
		}
	}

	/// <summary>
	/// Raises the spinning start event.
	/// </summary>
	public void StartWeel()
	{
		if (StartButton != null) {
			StartButton.transform.gameObject.SetActive(false);
		}

		if (StopButton != null) {
			StopButton.transform.gameObject.SetActive(true);
		}

		actionState = ActionState.Spinning;

		angleVelocity = 0;
		// In degrees per second squared: from rest the wheel reaches the 360°/s cap after about
		// 1.44 s.
		angleAcceleration = 250;
		maxVelocity = 360;
		// Starting the clock now keeps the first time step small.
		prevTime = Time.time;
	}

	/// <summary>
	/// Raises the spinning stop event.
	/// </summary>
	public void StopWeel()
	{
		// Only a spinning wheel can be stopped; a second press while slowing is ignored.
		if (actionState == ActionState.Spinning) 
		{
			actionState = ActionState.Stoped;
			angleAcceleration = -180;
		} 
	}

	private void WeelRun(bool run)
	{
		if (run) 
		{
			time = Time.time;

			
			// OnGUI can run several times per frame, but Time.time is fixed within a frame. Later
			// calls therefore get a zero step and do not move the wheel again.
			angleVelocity += (time - prevTime) * angleAcceleration * factor;
			if (angleVelocity >= maxVelocity) {
				angleVelocity = maxVelocity;
			}
			angleCurrent += angleVelocity * (time - prevTime);
			// Wraps the angle, dropping its fractional part, then adds this step's movement once
			// more.
			if (angleCurrent >= 360) {
				int ang = (int)angleCurrent;
				ang %= 360;
				angleCurrent = ang;
				angleCurrent += angleVelocity *(time-prevTime);
			}

		}

		prevTime = time;

		DrawTexture((Texture2D)texture_wheel.UI_Data.Image, texture_wheel.RectElement, angleCurrent );
		DrawTexture((Texture2D)texture_wheel_bg.UI_Data.Image, texture_wheel_bg.RectElement, 0 );
		DrawTexture((Texture2D)texture_pin.UI_Data.Image, texture_pin.RectElement , 0);
		
		DrawTexture( StartButton.UI_Data.Style.normal.background, StartButton.RectElement , 0);
		DrawTexture(StopButton.UI_Data.Style.normal.background, StopButton.RectElement , 0);
	}

	/// <summary>
	/// Draws the texture.
	/// </summary>
	/// <param name="_texture">_texture.</param>
	/// <param name="_rect">_rect.</param>
	/// <param name="_angle">_angle.</param>
	private void DrawTexture(Texture2D _texture, Rect _rect,float _angle)
	{
		// Every texture rotates around the wheel's centre, not its own centre. Restoring
		// GUI.matrix keeps each rotation from affecting later draws.
		Vector2  pivotPoint = new Vector2  (texture_wheel.RectElement.x +(texture_wheel.RectElement.width / 2), texture_wheel.RectElement.y +(texture_wheel.RectElement.height / 2));
		Matrix4x4  tmpMatrix =  GUI.matrix;
		
		 GUIUtility.RotateAroundPivot( _angle,  pivotPoint);		
		 GUI.DrawTexture(_rect, _texture);
		 GUI.matrix = tmpMatrix;
	}

	void OnGUI()
	{
		if (actionState == ActionState.Spinning) 
		{
			factor = 1;
			WeelRun(true);
		} else if (actionState == ActionState.Stoped) 
		{
			// Deceleration is −180 × factor °/s². Above 100°/s the factor keeps its spinning value
			// of 1; below that it drops to 0.1, 0.085 and 0.07.
			if (angleVelocity < 5) 
			{
				factor = 0.07f;
			} else if (angleVelocity < 10) 
			{
				factor = 0.085f;
			} else if (angleVelocity < 100) 
			{
				factor = 0.1f;
			}

			WeelRun(true);
			// The clamp to 0 lets an overshoot still pass the equality test below.
			if (angleVelocity < 0) {
				angleVelocity = 0;
			}
			if (angleVelocity ==0) {
				// Moving to Stop here makes the snap and the coin award run once per spin.
				actionState = ActionState.Stop;
				float angl = angleCurrent;
				// Rounds to the nearest multiple of 18°. Examples: 47° has remainder 11 and
				// becomes 54°, sector 3; 43° becomes 36°, sector 2; 355° becomes 360°, which wraps
				// to 0.
				float mod = angl % 18;
				angl-= mod;
				if (mod >= 9) {
					angl +=18;
				}
				angl %= 360;
				angleCurrent = angl;
				int sector = (int)angleCurrent / 18;
				int coinscount = coinsCount [sector];
			
				if (ScoreManager.instance) {
					ScoreManager.instance.SetPartyCoinsCount (coinscount);
				}
				ViewText (coinscount);

				// The result text stays visible for three seconds.
				Invoke("CloseWeel",3);
			}
		} else if (actionState == ActionState.Stop) 
		{
			WeelRun(false);
		}
		
	}

	private void ViewText(int _coinsCount)
	{
		if (ViewerText != null) {
			ViewerText.transform.gameObject.SetActive (true);
			ViewerText.UI_Data.Text = "You just won " + _coinsCount + " coins!";
		}

	}

	private void CloseWeel()
	{
		if (ViewerText != null) {
			ViewerText.transform.gameObject.SetActive (false);
		}
		
		if (StartButton != null) {
			StartButton.transform.gameObject.SetActive (true);
		}
		
		if (StopButton != null) {
			StopButton.transform.gameObject.SetActive (false);
		}

		if (SpeenWeel != null) {
			SpeenWeel.gameObject.SetActive(false);

			if (ClosePanel.Length > 0) 
			{
				foreach(GameObject go in ClosePanel)
				{
					go.SetActive(true);
				}
			}

		}

		if (GameManager.instance) {
			GameManager.instance.gameMode = GameManager.GameMode.Playing;
		}

		// Resetting to Start stops OnGUI from advancing or redrawing the wheel until StartWeel
		// runs again.
		actionState = ActionState.Start;
	}
}

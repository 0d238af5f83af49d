/*
 * Cycles the whole UI through three skins each time this object is clicked, in the order classic,
 * Dark, white and back to classic. The current skin is read from the sprite name shown on preset,
 * and that name is the only state carried from one click to the next. Each move rewrites the
 * sprite names on the background, the fifteen slider parts, and the five s, m and power buttons.
 * The windows are also changed on the moves to white and back to classic. For every button the
 * sprite is chosen from the button's own pressed flag, and both images are handed to the button's
 * component so its later toggles draw in the new skin. After that, the new skin name is written to
 * preset and to this object, and the highlight moves to the matching dot. If preset shows none of
 * the three names, a click changes nothing.
 */
using UnityEngine;

/// <summary>
/// Must sit on a GameObject that has its own UISprite, because each branch writes the new skin name
/// into gameObject.GetComponent&lt;UISprite&gt;() as well as into preset.
/// </summary>
public class change_skins : MonoBehaviour {
	
	/// <summary>
	/// Background sprite; its spriteName is copied from darkSkin, whiteSkin or blackSkin, so those
	/// three objects act only as holders of the background sprite names.
	/// </summary>
	public GameObject back;
	/// <summary>
	/// Slider backgrounds for the five sliders; each slider has a BG, FG and TB part, and all five
	/// sliders of a part always get the same skin sprite.
	/// </summary>
	public GameObject sliderBGONE;
	public GameObject sliderBGTWO;
	public GameObject sliderBGTHREE;
	public GameObject sliderBGFOUR;
	public GameObject sliderBGFIVE;
	/// <summary>
	/// Slider foregrounds, one per slider, numbered like the BG fields above.
	/// </summary>
	public GameObject sliderFGONE;
	public GameObject sliderFGTWO;
	public GameObject sliderFGTHREE;
	public GameObject sliderFGFOUR;
	public GameObject sliderFGFIVE;
	/// <summary>
	/// TB parts of the five sliders, set from the *_sliderTB1 sprite of the chosen skin.
	/// </summary>
	public GameObject sliderTBONE;
	public GameObject sliderTBTWO;
	public GameObject sliderTBTHREE;
	public GameObject sliderTBFOUR;
	public GameObject sliderTBFIVE;
	/// <summary>
	/// The five s buttons; each needs both a UISprite and a ButtonPressScript, because OnClick
	/// reads buttonPressed from it and writes ActiveSprite and DiactiveSprite into it.
	/// </summary>
	public GameObject sONE;
	public GameObject sTWO;
	public GameObject sTHREE;
	public GameObject sFOUR;
	public GameObject sFIVE;
	/// <summary>
	/// The five m buttons, handled exactly like the s buttons but with the *_m1 sprite pair.
	/// </summary>
	public GameObject mONE;
	public GameObject mTWO;
	public GameObject mTHREE;
	public GameObject mFOUR;
	public GameObject mFIVE;
	/// <summary>
	/// The five power buttons; unlike s and m these carry an activate_channel component, which
	/// supplies the pressed flag and receives the sprite pair.
	/// </summary>
	public GameObject powerONE;
	public GameObject powerTWO;
	public GameObject powerTHREE;
	public GameObject powerFOUR;
	public GameObject powerFIVE;
	/// <summary>
	/// Five window sprites, rewritten only on the moves to white and to classic.
	/// </summary>
	public GameObject windowONE;
	public GameObject windowTWO;
	public GameObject windowTHREE;
	public GameObject windowFOUR;
	public GameObject windowFIVE;
	/// <summary>
	/// Holders of the background sprite name for each skin; only their UISprite.spriteName is read,
	/// never changed.
	/// </summary>
	public GameObject blackSkin;
	public GameObject darkSkin;
	public GameObject whiteSkin;
	/// <summary>
	/// Three indicator dots; the branch for each skin lights exactly one of them with the sprite
	/// named point and sets the other two to the off lamp sprite.
	/// </summary>
	public GameObject dot1;
	public GameObject dot2;
	public GameObject dot3;
	/// <summary>
	/// Its UISprite.spriteName is the stored skin: OnClick compares it against the three skin
	/// button names to pick a branch and overwrites it with the next one.
	/// </summary>
	public GameObject preset;
	/// <summary>
	/// Black skin sprite set; only each Sprite's name is used, so it must match a sprite name in
	/// the atlas that the target UISprite draws from.
	/// </summary>
	public Sprite Black_sliderBG1;
	public Sprite Black_sliderFG1;
    public Sprite Black_sliderTB1;
	public Sprite Black_s1;
	public Sprite Black_s1pushed;
	public Sprite Black_m1;
	public Sprite Black_m1pushed;
	public Sprite Black_power1;
	public Sprite Black_power1pushed;
	public Sprite Black_window1;
	/// <summary>
	/// Dark skin sprite set, used when moving from classic to Dark.
	/// </summary>
	public Sprite Dark_sliderBG1;
	public Sprite Dark_sliderFG1;
	public Sprite Dark_sliderTB1;
	public Sprite Dark_s1;
	public Sprite Dark_s1pushed;
	public Sprite Dark_m1;
	public Sprite Dark_m1pushed;
	public Sprite Dark_power1;
	public Sprite Dark_power1pushed;
	public Sprite Dark_window1;
	/// <summary>
	/// White skin sprite set, used when moving from Dark to white.
	/// </summary>
	public Sprite White_sliderBG1;
	public Sprite White_sliderFG1;
	public Sprite White_sliderTB1;
	public Sprite White_s1;
	public Sprite White_s1pushed;
	public Sprite White_m1;
	public Sprite White_m1pushed;
	public Sprite White_power1;
	public Sprite White_power1pushed;
	public Sprite White_window1;
       // Use this for initialization
       void Start () {
		// Stops the screen from dimming or sleeping while this component is active in the scene.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
       }
       
       // Update is called once per frame
       void Update (){

       }

       /// <summary>
       /// Runs when this object receives the OnClick message. The three tests below form an else-if
       /// chain, so the preset name written at the end of a branch is not tested again in the same
       /// call, and one click moves exactly one skin forward.
       /// </summary>
       void OnClick(){
                //黑色  Black

                if(preset.GetComponent<UISprite>().spriteName=="Skin_btn_classic@2x"){
                       
			      	//背景図を変更する
			      	back.GetComponent<UISprite>().spriteName = darkSkin.GetComponent<UISprite >().spriteName;

			      	// Same sprite for all five sliders of each part: for example, BG of sliders
			      	// ONE to FIVE all take Dark_sliderBG1.name.
			      	sliderBGONE.GetComponent<UISprite>().spriteName = Dark_sliderBG1.name;
			      	sliderFGONE.GetComponent<UISprite>().spriteName = Dark_sliderFG1.name;
			      	sliderTBONE.GetComponent<UISprite>().spriteName = Dark_sliderTB1.name;
			      	sliderBGTWO.GetComponent<UISprite>().spriteName = Dark_sliderBG1.name;
			      	sliderFGTWO.GetComponent<UISprite>().spriteName = Dark_sliderFG1.name;
			      	sliderTBTWO.GetComponent<UISprite>().spriteName = Dark_sliderTB1.name;
			      	sliderBGTHREE.GetComponent<UISprite>().spriteName = Dark_sliderBG1.name;
			      	sliderFGTHREE.GetComponent<UISprite>().spriteName = Dark_sliderFG1.name;
			      	sliderTBTHREE.GetComponent<UISprite>().spriteName = Dark_sliderTB1.name;
			      	sliderBGFOUR.GetComponent<UISprite>().spriteName = Dark_sliderBG1.name;
			      	sliderFGFOUR.GetComponent<UISprite>().spriteName = Dark_sliderFG1.name;
			      	sliderTBFOUR.GetComponent<UISprite>().spriteName = Dark_sliderTB1.name;
			      	sliderBGFIVE.GetComponent<UISprite>().spriteName = Dark_sliderBG1.name;
			      	sliderFGFIVE.GetComponent<UISprite>().spriteName = Dark_sliderFG1.name;
			      	sliderTBFIVE.GetComponent<UISprite>().spriteName = Dark_sliderTB1.name;
			      	//s_button
			      	if(sONE.GetComponent<ButtonPressScript>().buttonPressed){
			      		// A pressed button gets the pushed image and an unpressed one gets the
			      		// plain image, so reskinning keeps each button's visible on or off state.
			      		sONE.GetComponent<UISprite>().spriteName = Dark_s1pushed.name;
			      }
			      else{
			      		sONE.GetComponent<UISprite>().spriteName = Dark_s1.name;        
			      }
			      	// Handing the pair to ButtonPressScript makes its own later toggles use Dark
			      	// images; without this step the next press would switch the button back to the
			      	// old skin's sprites.
			      	sONE.GetComponent<ButtonPressScript>().ActiveSprite = Dark_s1pushed;
			      	sONE.GetComponent<ButtonPressScript>().DiactiveSprite = Dark_s1;

			      	if(sTWO.GetComponent<ButtonPressScript>().buttonPressed){
			      		sTWO.GetComponent<UISprite>().spriteName = Dark_s1pushed.name;
			      }
			      else{
			      		sTWO.GetComponent<UISprite>().spriteName = Dark_s1.name;        
			      }
			      	sTWO.GetComponent<ButtonPressScript>().ActiveSprite = Dark_s1pushed;
			      	sTWO.GetComponent<ButtonPressScript>().DiactiveSprite = Dark_s1;

			      	if(sTHREE.GetComponent<ButtonPressScript>().buttonPressed){
			      		sTHREE.GetComponent<UISprite>().spriteName = Dark_s1pushed.name;
			      }
			      else{
			      		sTHREE.GetComponent<UISprite>().spriteName = Dark_s1.name;        
			      }
			      	sTHREE.GetComponent<ButtonPressScript>().ActiveSprite = Dark_s1pushed;
			      	sTHREE.GetComponent<ButtonPressScript>().DiactiveSprite = Dark_s1;

			      	if(sFOUR.GetComponent<ButtonPressScript>().buttonPressed){
			      		sFOUR.GetComponent<UISprite>().spriteName = Dark_s1pushed.name;
			      }
			      else{
			      		sFOUR.GetComponent<UISprite>().spriteName = Dark_s1.name;        
			      }
			      	sFOUR.GetComponent<ButtonPressScript>().ActiveSprite = Dark_s1pushed;
			      	sFOUR.GetComponent<ButtonPressScript>().DiactiveSprite = Dark_s1;

			      	if(sFIVE.GetComponent<ButtonPressScript>().buttonPressed){
			      		sFIVE.GetComponent<UISprite>().spriteName = Dark_s1pushed.name;
			      }
			      else{
			      		sFIVE.GetComponent<UISprite>().spriteName = Dark_s1.name;        
			      }
			      	sFIVE.GetComponent<ButtonPressScript>().ActiveSprite = Dark_s1pushed;
			      	sFIVE.GetComponent<ButtonPressScript>().DiactiveSprite = Dark_s1;
			      	//m_button
			      	if(mONE.GetComponent<ButtonPressScript>().buttonPressed){
			      		// m buttons follow the same pattern as the s buttons, using the m1 and
			      		// m1pushed sprites of the Dark set.
			      		mONE.GetComponent<UISprite>().spriteName = Dark_m1pushed.name;
			      }
			      else{
			      		mONE.GetComponent<UISprite>().spriteName = Dark_m1.name;        
			      }
			      	mONE.GetComponent<ButtonPressScript>().ActiveSprite = Dark_m1pushed;
			      	mONE.GetComponent<ButtonPressScript>().DiactiveSprite = Dark_m1;

			      	if(mTWO.GetComponent<ButtonPressScript>().buttonPressed){
			      		mTWO.GetComponent<UISprite>().spriteName = Dark_m1pushed.name;
			      }
			      else{
			      		mTWO.GetComponent<UISprite>().spriteName = Dark_m1.name;        
			      }
			      	mTWO.GetComponent<ButtonPressScript>().ActiveSprite = Dark_m1pushed;
			      	mTWO.GetComponent<ButtonPressScript>().DiactiveSprite = Dark_m1;

			      	if(mTHREE.GetComponent<ButtonPressScript>().buttonPressed){
			      		mTHREE.GetComponent<UISprite>().spriteName = Dark_m1pushed.name;
			      }
			      else{
			      		mTHREE.GetComponent<UISprite>().spriteName = Dark_m1.name;        
			      }
			      	mTHREE.GetComponent<ButtonPressScript>().ActiveSprite = Dark_m1pushed;
			      	mTHREE.GetComponent<ButtonPressScript>().DiactiveSprite = Dark_m1;

			      	if(mFOUR.GetComponent<ButtonPressScript>().buttonPressed){
			      		mFOUR.GetComponent<UISprite>().spriteName = Dark_m1pushed.name;
			      }
			      else{
			      		mFOUR.GetComponent<UISprite>().spriteName = Dark_m1.name;        
			      }
			      	mFOUR.GetComponent<ButtonPressScript>().ActiveSprite = Dark_m1pushed;
			      	mFOUR.GetComponent<ButtonPressScript>().DiactiveSprite = Dark_m1;

			      	if(mFIVE.GetComponent<ButtonPressScript>().buttonPressed){
			      		mFIVE.GetComponent<UISprite>().spriteName = Dark_m1pushed.name;
			      }
			      else{
			      		mFIVE.GetComponent<UISprite>().spriteName = Dark_m1.name;        
			      }
			      	mFIVE.GetComponent<ButtonPressScript>().ActiveSprite = Dark_m1pushed;
			      	mFIVE.GetComponent<ButtonPressScript>().DiactiveSprite = Dark_m1;

			      	//power_button
			      	if(powerONE.GetComponent<activate_channel>().buttonPressed){
			      		// Power buttons take their pressed flag from activate_channel rather than
			      		// ButtonPressScript, so a power object lacking that component fails here.
			      		powerONE.GetComponent<UISprite>().spriteName = Dark_power1pushed.name;
			      }
			      else{
			      		powerONE.GetComponent<UISprite>().spriteName = Dark_power1.name;        
			      }
			      	// Gives activate_channel the Dark pair so that power toggles after this click
			      	// keep the Dark look.
			      	powerONE.GetComponent<activate_channel>().ActiveSprite = Dark_power1pushed;
			      	powerONE.GetComponent<activate_channel>().DiactiveSprite = Dark_power1;

			      	if(powerTWO.GetComponent<activate_channel>().buttonPressed){
			      		powerTWO.GetComponent<UISprite>().spriteName = Dark_power1pushed.name;
			      }
			      else{
			      		powerTWO.GetComponent<UISprite>().spriteName = Dark_power1.name;        
			      }
			      	powerTWO.GetComponent<activate_channel>().ActiveSprite = Dark_power1pushed;
			      	powerTWO.GetComponent<activate_channel>().DiactiveSprite = Dark_power1;

			      	if(powerTHREE.GetComponent<activate_channel>().buttonPressed){
			      		powerTHREE.GetComponent<UISprite>().spriteName = Dark_power1pushed.name;
			      }
			      else{
			      		powerTHREE.GetComponent<UISprite>().spriteName = Dark_power1.name;        
			      }
			      	powerTHREE.GetComponent<activate_channel>().ActiveSprite = Dark_power1pushed;
			      	powerTHREE.GetComponent<activate_channel>().DiactiveSprite = Dark_power1;

			      	if(powerFOUR.GetComponent<activate_channel>().buttonPressed){
			      		powerFOUR.GetComponent<UISprite>().spriteName = Dark_power1pushed.name;
			      }
			      else{
			      		powerFOUR.GetComponent<UISprite>().spriteName = Dark_power1.name;        
			      }
			      	powerFOUR.GetComponent<activate_channel>().ActiveSprite = Dark_power1pushed;
			      	powerFOUR.GetComponent<activate_channel>().DiactiveSprite = Dark_power1;

			      	if(powerFIVE.GetComponent<activate_channel>().buttonPressed){
			      		powerFIVE.GetComponent<UISprite>().spriteName = Dark_power1pushed.name;
			      }
			      else{
			      		powerFIVE.GetComponent<UISprite>().spriteName = Dark_power1.name;        
			      }
			      	powerFIVE.GetComponent<activate_channel>().ActiveSprite = Dark_power1pushed;
			      	powerFIVE.GetComponent<activate_channel>().DiactiveSprite = Dark_power1;
					
					// Recording Dark on preset is what makes the next click take the Dark branch
					// and move on to white.
					preset.GetComponent<UISprite>().spriteName = "Skin_btn_Dark@2x";
					// This object's own sprite is set to the same skin name as preset, so the
					// button shows the skin now in use.
					gameObject.GetComponent<UISprite>().spriteName="Skin_btn_Dark@2x";
					// Moving to Dark lights dot2 and turns dot1 and dot3 off.
					dot3.GetComponent<UISprite>().spriteName = "Whire_lamp_off@2x";
					dot1.GetComponent<UISprite>().spriteName = "Whire_lamp_off@2x";
					dot2.GetComponent<UISprite>().spriteName = "point";
                       }
                        //灰色 Dark
               else if(preset.GetComponent<UISprite>().spriteName =="Skin_btn_Dark@2x"){
               
						//window色を変更する
						windowONE.GetComponent<UISprite>().spriteName = White_window1.name;
                       	// All five windows take White_window1 when moving from Dark to white.
                       	windowTWO.GetComponent<UISprite>().spriteName = White_window1.name;
                       	windowTHREE.GetComponent<UISprite>().spriteName = White_window1.name;
                      	windowFOUR.GetComponent<UISprite>().spriteName = White_window1.name;
                      	windowFIVE.GetComponent<UISprite>().spriteName = White_window1.name;

				      	//背景図を変更する
				      	back.GetComponent<UISprite>().spriteName = whiteSkin.GetComponent<UISprite >().spriteName;

						// White slider parts, assigned part by part across the five sliders
						// exactly as in the Dark branch.
						sliderBGONE.GetComponent<UISprite>().spriteName = White_sliderBG1.name;
						sliderFGONE.GetComponent<UISprite>().spriteName = White_sliderFG1.name;
						sliderTBONE.GetComponent<UISprite>().spriteName = White_sliderTB1.name;
						sliderBGTWO.GetComponent<UISprite>().spriteName = White_sliderBG1.name;
						sliderFGTWO.GetComponent<UISprite>().spriteName = White_sliderFG1.name;
						sliderTBTWO.GetComponent<UISprite>().spriteName = White_sliderTB1.name;
						sliderBGTHREE.GetComponent<UISprite>().spriteName = White_sliderBG1.name;
						sliderFGTHREE.GetComponent<UISprite>().spriteName = White_sliderFG1.name;
						sliderTBTHREE.GetComponent<UISprite>().spriteName = White_sliderTB1.name;
						sliderBGFOUR.GetComponent<UISprite>().spriteName = White_sliderBG1.name;
						sliderFGFOUR.GetComponent<UISprite>().spriteName = White_sliderFG1.name;
						sliderTBFOUR.GetComponent<UISprite>().spriteName = White_sliderTB1.name;
						sliderBGFIVE.GetComponent<UISprite>().spriteName = White_sliderBG1.name;
						sliderFGFIVE.GetComponent<UISprite>().spriteName = White_sliderFG1.name;
						sliderTBFIVE.GetComponent<UISprite>().spriteName = White_sliderTB1.name;
						//s_button
						if(sONE.GetComponent<ButtonPressScript>().buttonPressed){
							// The pressed state is read before the ButtonPressScript sprites are
							// replaced, so the choice depends only on the flag and not on the
							// sprite pair being installed.
							sONE.GetComponent<UISprite>().spriteName = White_s1pushed.name;
					}
					else{
							sONE.GetComponent<UISprite>().spriteName = White_s1.name;        
					}
							// Hands the White pair to ButtonPressScript for later toggles of this
							// s button.
							sONE.GetComponent<ButtonPressScript>().ActiveSprite = White_s1pushed;
							sONE.GetComponent<ButtonPressScript>().DiactiveSprite = White_s1;

							if(sTWO.GetComponent<ButtonPressScript>().buttonPressed){
							sTWO.GetComponent<UISprite>().spriteName = White_s1pushed.name;
					}
					else{
							sTWO.GetComponent<UISprite>().spriteName = White_s1.name;        
					}
							sTWO.GetComponent<ButtonPressScript>().ActiveSprite = White_s1pushed;
							sTWO.GetComponent<ButtonPressScript>().DiactiveSprite = White_s1;

							if(sTHREE.GetComponent<ButtonPressScript>().buttonPressed){
							sTHREE.GetComponent<UISprite>().spriteName = White_s1pushed.name;
					}
					else{
							sTHREE.GetComponent<UISprite>().spriteName = White_s1.name;        
					}
							sTHREE.GetComponent<ButtonPressScript>().ActiveSprite = White_s1pushed;
							sTHREE.GetComponent<ButtonPressScript>().DiactiveSprite = White_s1;

							if(sFOUR.GetComponent<ButtonPressScript>().buttonPressed){
							sFOUR.GetComponent<UISprite>().spriteName = White_s1pushed.name;
					}
					else{
							sFOUR.GetComponent<UISprite>().spriteName = White_s1.name;        
					}
							sFOUR.GetComponent<ButtonPressScript>().ActiveSprite = White_s1pushed;
							sFOUR.GetComponent<ButtonPressScript>().DiactiveSprite = White_s1;

							if(sFIVE.GetComponent<ButtonPressScript>().buttonPressed){
							sFIVE.GetComponent<UISprite>().spriteName = White_s1pushed.name;
					}
					else{
							sFIVE.GetComponent<UISprite>().spriteName = White_s1.name;        
					}
							sFIVE.GetComponent<ButtonPressScript>().ActiveSprite = White_s1pushed;
							sFIVE.GetComponent<ButtonPressScript>().DiactiveSprite = White_s1;
				      	//m_button
				      	if(mONE.GetComponent<ButtonPressScript>().buttonPressed){
				      		// m buttons keep their pressed or unpressed look, now with
				      		// White_m1pushed or White_m1.
				      		mONE.GetComponent<UISprite>().spriteName = White_m1pushed.name;
				      }
				      else{
				      		mONE.GetComponent<UISprite>().spriteName = White_m1.name;        
				      }
				      	mONE.GetComponent<ButtonPressScript>().ActiveSprite = White_m1pushed;
				      	mONE.GetComponent<ButtonPressScript>().DiactiveSprite = White_m1;

				      	if(mTWO.GetComponent<ButtonPressScript>().buttonPressed){
				      		mTWO.GetComponent<UISprite>().spriteName = White_m1pushed.name;
				      }
				      else{
				      		mTWO.GetComponent<UISprite>().spriteName = White_m1.name;        
				      }
				      	mTWO.GetComponent<ButtonPressScript>().ActiveSprite = White_m1pushed;
				      	mTWO.GetComponent<ButtonPressScript>().DiactiveSprite = White_m1;

				      	if(mTHREE.GetComponent<ButtonPressScript>().buttonPressed){
				      		mTHREE.GetComponent<UISprite>().spriteName = White_m1pushed.name;
				      }
				      else{
				      		mTHREE.GetComponent<UISprite>().spriteName = White_m1.name;        
				      }
				      	mTHREE.GetComponent<ButtonPressScript>().ActiveSprite = White_m1pushed;
				      	mTHREE.GetComponent<ButtonPressScript>().DiactiveSprite = White_m1;

				      	if(mFOUR.GetComponent<ButtonPressScript>().buttonPressed){
				      		mFOUR.GetComponent<UISprite>().spriteName = White_m1pushed.name;
				      }
				      else{
				      		mFOUR.GetComponent<UISprite>().spriteName = White_m1.name;        
				      }
				      	mFOUR.GetComponent<ButtonPressScript>().ActiveSprite = White_m1pushed;
				      	mFOUR.GetComponent<ButtonPressScript>().DiactiveSprite = White_m1;

				      	if(mFIVE.GetComponent<ButtonPressScript>().buttonPressed){
				      		mFIVE.GetComponent<UISprite>().spriteName = White_m1pushed.name;
				      }
				      else{
				      		mFIVE.GetComponent<UISprite>().spriteName = White_m1.name;        
				      }
				      	mFIVE.GetComponent<ButtonPressScript>().ActiveSprite = White_m1pushed;
				      	mFIVE.GetComponent<ButtonPressScript>().DiactiveSprite = White_m1;
				      	
				      	//power_button
				      	if(powerONE.GetComponent<activate_channel>().buttonPressed){
				      		// A pressed power button shows White_power1pushed, and an unpressed
				      		// one shows White_power1.
				      		powerONE.GetComponent<UISprite>().spriteName = White_power1pushed.name;
				      }
				      else{
				      		powerONE.GetComponent<UISprite>().spriteName = White_power1.name;        
				      }
				      	// Gives activate_channel the White pair so later power toggles draw in the
				      	// white skin.
				      	powerONE.GetComponent<activate_channel>().ActiveSprite = White_power1pushed;
				      	powerONE.GetComponent<activate_channel>().DiactiveSprite = White_power1;

				      	if(powerTWO.GetComponent<activate_channel>().buttonPressed){
				      		powerTWO.GetComponent<UISprite>().spriteName = White_power1pushed.name;
				      }
				      else{
				      		powerTWO.GetComponent<UISprite>().spriteName = White_power1.name;        
				      }
				      	powerTWO.GetComponent<activate_channel>().ActiveSprite = White_power1pushed;
				      	powerTWO.GetComponent<activate_channel>().DiactiveSprite = White_power1;

				      	if(powerTHREE.GetComponent<activate_channel>().buttonPressed){
				      		powerTHREE.GetComponent<UISprite>().spriteName = White_power1pushed.name;
				      }
				      else{
				      		powerTHREE.GetComponent<UISprite>().spriteName = White_power1.name;        
				      }
				      	powerTHREE.GetComponent<activate_channel>().ActiveSprite = White_power1pushed;
				      	powerTHREE.GetComponent<activate_channel>().DiactiveSprite = White_power1;

				      	if(powerFOUR.GetComponent<activate_channel>().buttonPressed){
				      		powerFOUR.GetComponent<UISprite>().spriteName = White_power1pushed.name;
				      }
				      else{
				      		powerFOUR.GetComponent<UISprite>().spriteName = White_power1.name;        
				      }
				      	powerFOUR.GetComponent<activate_channel>().ActiveSprite = White_power1pushed;
				      	powerFOUR.GetComponent<activate_channel>().DiactiveSprite = White_power1;

				      	if(powerFIVE.GetComponent<activate_channel>().buttonPressed){
				      		powerFIVE.GetComponent<UISprite>().spriteName = White_power1pushed.name;
				      }
				      else{
				      		powerFIVE.GetComponent<UISprite>().spriteName = White_power1.name;        
				      }
				      	powerFIVE.GetComponent<activate_channel>().ActiveSprite = White_power1pushed;
				      	powerFIVE.GetComponent<activate_channel>().DiactiveSprite = White_power1;

                        // Recording white on preset sends the next click to the last branch, which
                        // returns to classic.
                        preset.GetComponent<UISprite >().spriteName = "Skin_btn_white@2x";
						gameObject.GetComponent<UISprite>().spriteName="Skin_btn_white@2x";

						// The white skin lights dot3 and turns dot1 and dot2 off.
						dot1.GetComponent<UISprite>().spriteName = "Whire_lamp_off@2x";
						dot2.GetComponent<UISprite>().spriteName = "Whire_lamp_off@2x";
						dot3.GetComponent<UISprite>().spriteName = "point";
               }
                        //白色 White
               else if(preset.GetComponent<UISprite>().spriteName =="Skin_btn_white@2x"){
               			
						//window色を変更ｓう
						
						windowONE.GetComponent<UISprite>().spriteName = Black_window1.name;
                       	// All five windows take Black_window1 on the move from white back to
                       	// classic.
                       	windowTWO.GetComponent<UISprite>().spriteName = Black_window1.name;
                       	windowTHREE.GetComponent<UISprite>().spriteName = Black_window1.name;
                      	windowFOUR.GetComponent<UISprite>().spriteName = Black_window1.name;
                      	windowFIVE.GetComponent<UISprite>().spriteName = Black_window1.name;

				      	//背景図を変更する
				      	back.GetComponent<UISprite>().spriteName = blackSkin.GetComponent<UISprite >().spriteName;

						// Classic uses the Black sprite set for every slider part, so preset's
						// classic name corresponds to the Black_ fields.
						sliderBGONE.GetComponent<UISprite>().spriteName = Black_sliderBG1.name;
						sliderFGONE.GetComponent<UISprite>().spriteName = Black_sliderFG1.name;
						sliderTBONE.GetComponent<UISprite>().spriteName = Black_sliderTB1.name;
						sliderBGTWO.GetComponent<UISprite>().spriteName = Black_sliderBG1.name;
						sliderFGTWO.GetComponent<UISprite>().spriteName = Black_sliderFG1.name;
						sliderTBTWO.GetComponent<UISprite>().spriteName = Black_sliderTB1.name;
						sliderBGTHREE.GetComponent<UISprite>().spriteName = Black_sliderBG1.name;
						sliderFGTHREE.GetComponent<UISprite>().spriteName = Black_sliderFG1.name;
						sliderTBTHREE.GetComponent<UISprite>().spriteName = Black_sliderTB1.name;
						sliderBGFOUR.GetComponent<UISprite>().spriteName = Black_sliderBG1.name;
						sliderFGFOUR.GetComponent<UISprite>().spriteName = Black_sliderFG1.name;
						sliderTBFOUR.GetComponent<UISprite>().spriteName = Black_sliderTB1.name;
						sliderBGFIVE.GetComponent<UISprite>().spriteName = Black_sliderBG1.name;
						sliderFGFIVE.GetComponent<UISprite>().spriteName = Black_sliderFG1.name;
						sliderTBFIVE.GetComponent<UISprite>().spriteName = Black_sliderTB1.name;	

      			//s_button
						if(sONE.GetComponent<ButtonPressScript>().buttonPressed){
							// s buttons return to the Black sprites, again chosen by each button's
							// buttonPressed flag.
							sONE.GetComponent<UISprite>().spriteName = Black_s1pushed.name;
					}
					else{
							sONE.GetComponent<UISprite>().spriteName = Black_s1.name;        
					}
							// Restores the Black pair in ButtonPressScript for this s button's
							// later toggles.
							sONE.GetComponent<ButtonPressScript>().ActiveSprite = Black_s1pushed;
							sONE.GetComponent<ButtonPressScript>().DiactiveSprite = Black_s1;

							if(sTWO.GetComponent<ButtonPressScript>().buttonPressed){
							sTWO.GetComponent<UISprite>().spriteName = Black_s1pushed.name;
					}
					else{
							sTWO.GetComponent<UISprite>().spriteName = Black_s1.name;        
					}
							sTWO.GetComponent<ButtonPressScript>().ActiveSprite = Black_s1pushed;
							sTWO.GetComponent<ButtonPressScript>().DiactiveSprite = Black_s1;

							if(sTHREE.GetComponent<ButtonPressScript>().buttonPressed){
							sTHREE.GetComponent<UISprite>().spriteName = Black_s1pushed.name;
					}
					else{
							sTHREE.GetComponent<UISprite>().spriteName = Black_s1.name;        
					}
							sTHREE.GetComponent<ButtonPressScript>().ActiveSprite = Black_s1pushed;
							sTHREE.GetComponent<ButtonPressScript>().DiactiveSprite = Black_s1;

							if(sFOUR.GetComponent<ButtonPressScript>().buttonPressed){
							sFOUR.GetComponent<UISprite>().spriteName = Black_s1pushed.name;
					}
					else{
							sFOUR.GetComponent<UISprite>().spriteName = Black_s1.name;        
					}
							sFOUR.GetComponent<ButtonPressScript>().ActiveSprite = Black_s1pushed;
							sFOUR.GetComponent<ButtonPressScript>().DiactiveSprite = Black_s1;

							if(sFIVE.GetComponent<ButtonPressScript>().buttonPressed){
							sFIVE.GetComponent<UISprite>().spriteName = Black_s1pushed.name;
					}
					else{
							sFIVE.GetComponent<UISprite>().spriteName = Black_s1.name;        
					}
							sFIVE.GetComponent<ButtonPressScript>().ActiveSprite = Black_s1pushed;
							sFIVE.GetComponent<ButtonPressScript>().DiactiveSprite = Black_s1;
				      	//m_button
				      	if(mONE.GetComponent<ButtonPressScript>().buttonPressed){
				      		// m buttons take Black_m1pushed when pressed and Black_m1 otherwise.
				      		mONE.GetComponent<UISprite>().spriteName = Black_m1pushed.name;
				      }
				      else{
				      		mONE.GetComponent<UISprite>().spriteName = Black_m1.name;        
				      }
				      	mONE.GetComponent<ButtonPressScript>().ActiveSprite = Black_m1pushed;
				      	mONE.GetComponent<ButtonPressScript>().DiactiveSprite = Black_m1;

				      	if(mTWO.GetComponent<ButtonPressScript>().buttonPressed){
				      		mTWO.GetComponent<UISprite>().spriteName = Black_m1pushed.name;
				      }
				      else{
				      		mTWO.GetComponent<UISprite>().spriteName = Black_m1.name;        
				      }
				      	mTWO.GetComponent<ButtonPressScript>().ActiveSprite = Black_m1pushed;
				      	mTWO.GetComponent<ButtonPressScript>().DiactiveSprite = Black_m1;

				      	if(mTHREE.GetComponent<ButtonPressScript>().buttonPressed){
				      		mTHREE.GetComponent<UISprite>().spriteName = Black_m1pushed.name;
				      }
				      else{
				      		mTHREE.GetComponent<UISprite>().spriteName = Black_m1.name;        
				      }
				      	mTHREE.GetComponent<ButtonPressScript>().ActiveSprite = Black_m1pushed;
				      	mTHREE.GetComponent<ButtonPressScript>().DiactiveSprite = Black_m1;

				      	if(mFOUR.GetComponent<ButtonPressScript>().buttonPressed){
				      		mFOUR.GetComponent<UISprite>().spriteName = Black_m1pushed.name;
				      }
				      else{
				      		mFOUR.GetComponent<UISprite>().spriteName = Black_m1.name;        
				      }
				      	mFOUR.GetComponent<ButtonPressScript>().ActiveSprite = Black_m1pushed;
				      	mFOUR.GetComponent<ButtonPressScript>().DiactiveSprite = Black_m1;

				      	if(mFIVE.GetComponent<ButtonPressScript>().buttonPressed){
				      		mFIVE.GetComponent<UISprite>().spriteName = Black_m1pushed.name;
				      }
				      else{
				      		mFIVE.GetComponent<UISprite>().spriteName = Black_m1.name;        
				      }
				      	mFIVE.GetComponent<ButtonPressScript>().ActiveSprite = Black_m1pushed;
				      	mFIVE.GetComponent<ButtonPressScript>().DiactiveSprite = Black_m1;

				      	//power_button
				      	if(powerONE.GetComponent<activate_channel>().buttonPressed){
				      		// Power buttons return to Black_power1pushed or Black_power1,
				      		// according to activate_channel.buttonPressed.
				      		powerONE.GetComponent<UISprite>().spriteName = Black_power1pushed.name;
				      }
				      else{
				      		powerONE.GetComponent<UISprite>().spriteName = Black_power1.name;        
				      }
				      	// Restores the Black pair in activate_channel so later power toggles use
				      	// the classic look.
				      	powerONE.GetComponent<activate_channel>().ActiveSprite = Black_power1pushed;
				      	powerONE.GetComponent<activate_channel>().DiactiveSprite = Black_power1;

				      	if(powerTWO.GetComponent<activate_channel>().buttonPressed){
				      		powerTWO.GetComponent<UISprite>().spriteName = Black_power1pushed.name;
				      }
				      else{
				      		powerTWO.GetComponent<UISprite>().spriteName = Black_power1.name;        
				      }
				      	powerTWO.GetComponent<activate_channel>().ActiveSprite = Black_power1pushed;
				      	powerTWO.GetComponent<activate_channel>().DiactiveSprite = Black_power1;

				      	if(powerTHREE.GetComponent<activate_channel>().buttonPressed){
				      		powerTHREE.GetComponent<UISprite>().spriteName = Black_power1pushed.name;
				      }
				      else{
				      		powerTHREE.GetComponent<UISprite>().spriteName = Black_power1.name;        
				      }
				      	powerTHREE.GetComponent<activate_channel>().ActiveSprite = Black_power1pushed;
				      	powerTHREE.GetComponent<activate_channel>().DiactiveSprite = Black_power1;

				      	if(powerFOUR.GetComponent<activate_channel>().buttonPressed){
				      		powerFOUR.GetComponent<UISprite>().spriteName = Black_power1pushed.name;
				      }
				      else{
				      		powerFOUR.GetComponent<UISprite>().spriteName = Black_power1.name;        
				      }
				      	powerFOUR.GetComponent<activate_channel>().ActiveSprite = Black_power1pushed;
				      	powerFOUR.GetComponent<activate_channel>().DiactiveSprite = Black_power1;

				      	if(powerFIVE.GetComponent<activate_channel>().buttonPressed){
				      		powerFIVE.GetComponent<UISprite>().spriteName = Black_power1pushed.name;
				      }
				      else{
				      		powerFIVE.GetComponent<UISprite>().spriteName = Black_power1.name;        
				      }
				      	powerFIVE.GetComponent<activate_channel>().ActiveSprite = Black_power1pushed;
				      	powerFIVE.GetComponent<activate_channel>().DiactiveSprite = Black_power1;
                        // Writing the classic name back to preset closes the cycle: the next click
                        // takes the first branch again and moves to Dark.
                        preset.GetComponent<UISprite >().spriteName = "Skin_btn_classic@2x";
						gameObject.GetComponent<UISprite>().spriteName="Skin_btn_classic@2x";

						// Classic lights dot1 and turns dot2 and dot3 off, so the three dots map
						// in order to classic, Dark and white.
						dot3.GetComponent<UISprite>().spriteName = "Whire_lamp_off@2x";
						dot2.GetComponent<UISprite>().spriteName = "Whire_lamp_off@2x";
						dot1.GetComponent<UISprite>().spriteName = "point";
               }
       }
	
}

/*
 * Runs trigger steps as a story dialogue, spawns an animated role model for a step, and shows
 * timed subtitles. MotionDialoge opens a window picked by the step's dialoge_type and splits the
 * step's text into paragraphs. It types each paragraph with a TypewriterEffect as the player
 * presses next. After the last paragraph is typed and next is pressed, it plays the closing
 * tweens, closes the window and hands over to m_last_motion or raises TriggerEnd.
 * MotionRoleCommand loads a role prefab asynchronously, places it under the trigger and plays a
 * clip picked by the role command. SubtitleControl shows each subtitle when its time since Start
 * is reached, then fades it out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class MotionDialoge : MotionBase
{
	/// <summary>
	/// One paragraph from DivideDialoge. is_show turns true once TypeFinished has run for it, and
	/// GoNext moves past a paragraph only when that is set.
	/// </summary>
	public class CDialoge
	{
		public int paragraph;
		public string content;
		public int role_id;
		public string audio_name;
		public bool is_show;
	}

	private GTWindow			m_wind;
	/// <summary>
	/// Set as soon as the open is requested, before OpenCallBack, so a repeated ExcuteStep does not
	/// open a second window; EndAnimationEnd clears it.
	/// </summary>
	private bool				m_is_open_window;
	/// <summary>
	/// Makes EndAnimationEnd act once per run, although every closing tween and OnDisable call it.
	/// </summary>
	private bool				m_is_closed;

	private FTStoryDialogeWindow		m_dialoge_window;
	private DialogeAbstract				m_dialoge_type;
	/// <summary>
	/// True from OpenCallBack until the opening tween finishes; EndDialoge does nothing while it is
	/// set.
	/// </summary>
	private bool						m_is_end;
	private string						m_str_content;

	private string[]					m_dialoge_list;
	private List<CDialoge>				m_all_dialoge;
	/// <summary>
	/// Index into m_all_dialoge of the paragraph on screen; EndAnimationEnd resets it to 0.
	/// </summary>
	private int							m_paragraph;
	/// <summary>
	/// Set by TypeFinished once the last paragraph, or an empty list, has been typed.
	/// </summary>
	private bool						m_is_type_end;
	private TypewriterEffect			m_type_effect;
	/// <summary>
	/// Records that the player asked to move on; EndDialoge needs it together with m_is_type_end.
	/// </summary>
	private bool						m_go_next;
	private FTTRigger					m_trigger;
	private int							m_step;
	private AudioSource					m_source;
	private AudioSource					m_type_source;

	/// <summary>
	/// Maps a role id from FTTRiggerGroup to the sprite child that LoadRole shows; ids not listed
	/// use "Sprite (name)".
	/// </summary>
	private Dictionary<int, string>		m_prefab_path;
	/// <summary>
	/// Shared builder; every use clears it before appending.
	/// </summary>
	private System.Text.StringBuilder	m_path;

	public MotionDialoge()
	{
		m_path = new System.Text.StringBuilder();
		m_prefab_path = new Dictionary<int, string>();
		m_prefab_path.Add(1217064, "Sprite (name1)");
	}

	public override void Init( FTTRigger trigger )
	{
		if ( trigger == null )
			return;

		// The list is only created here, so DivideDialoge and GoNext depend on Init having run
		// first.
		m_all_dialoge = new List<CDialoge>();

		Is_Start = true;
	}

	private void OnDisable()
	{
		// Closes the window and hands over if the component is disabled mid-dialogue; m_is_closed
		// stops this from repeating a close already done.
		EndAnimationEnd(null);
	}

	/// <summary>
	/// Backslashes become slashes first, so both "/g" and "\g" separate paragraphs. A paragraph may
	/// end with "id&lt;n&gt;", optionally followed by "audio&lt;name&gt;"; both tags are cut from
	/// the text. Example: "Hello id12audiov1.mp3" gives content "Hello ", role 12, audio "v1.mp3".
	/// </summary>
	private void DivideDialoge( string content )
	{
		if ( string.IsNullOrEmpty(content) )
			return;

		if ( m_all_dialoge == null )
			return;

		m_all_dialoge.Clear();

		string str = string.Empty;
		// Declared outside the loop, so a paragraph without an id tag keeps the role of the one
		// before it.
		int role_id = 0;
		string audio_name = string.Empty;

		content = content.Replace( @"\", @"/" );

		m_dialoge_list = content.Split(new string[]{"/g"}, System.StringSplitOptions.None);
		for ( int i = 0; i < m_dialoge_list.Length; ++i )
		{
			audio_name = string.Empty;
			m_dialoge_list[i] = m_dialoge_list[i].Replace("\n", string.Empty);
			str = m_dialoge_list[i];

			int role_id_index = str.IndexOf("id");
			int audio_index = str.IndexOf("audio");

			// Only the first "id" and first "audio" in the string count, and only past position 0;
			// a paragraph that starts with "id" stays plain text.
			if ( role_id_index > 0 && audio_index < 0 )
			{
				try
				{
					// Everything after "id" must parse as an integer; on FormatException the tag
					// stays in the text and role_id keeps its earlier value.
					role_id = int.Parse(str.Substring(role_id_index + 2, str.Length - role_id_index - 2));
					str = str.Remove(role_id_index);
				}
				catch(System.FormatException e)
				{
					UnityEngine.Debug.LogException( e );
				}
			}
			else if ( role_id_index > 0 && audio_index > 0 )
			{
				try
				{
					// The id is the text between "id" and "audio", and the audio name is
					// everything after "audio".
					role_id = int.Parse(str.Substring(role_id_index + 2, audio_index - role_id_index - 2));
					audio_name = str.Substring(audio_index + 5, str.Length - audio_index - 5);
					str = str.Remove(role_id_index);
				}
				catch(System.FormatException e)
				{
					UnityEngine.Debug.LogException( e );
				}
			}
			
			CDialoge dialoge = new CDialoge();
			dialoge.content = str;
			dialoge.is_show = false;
			// paragraph is the split index, counting from 0.
			dialoge.paragraph = i;
			dialoge.role_id = role_id;
			dialoge.audio_name = audio_name;
			m_all_dialoge.Add( dialoge );
		}
	}

	/// <summary>
	/// A value with exactly four ';'-separated parts gives one entry per profession 0 to 3. The
	/// local player's entry is returned without its first two characters, so "a:x;b:y;c:z;d:w" with
	/// profession 1 gives "y". Any other value is returned unchanged.
	/// </summary>
	private string GetPlayerAudioName( string content )
	{
		if ( string.IsNullOrEmpty(content) )
			return null;

		string[] audios = content.Split(new string[]{";"}, System.StringSplitOptions.None);
		if ( audios.Length == 4
			&& FTPlayerLocal.roleInfo.m_profession < 4 )
		{
			string audio = audios[FTPlayerLocal.roleInfo.m_profession];
			return audio.Substring(2, audio.Length - 2);
		}
		else
			return content;
	}

	/// <summary>
	/// Opens the dialogue window once per run, and the rest happens in callbacks. When goNext is
	/// set for the step, it chains to the next motion or raises TriggerEnd at once while the
	/// dialogue stays open, and EndAnimationEnd then skips its own hand-over.
	/// </summary>
	public override void ExcuteStep( FTTRigger trigger, int step )
	{
		if ( trigger == null )
			return;

		m_trigger = trigger;
		m_step = step;

		// A step past the end of dialogeContent does nothing.
		if ( trigger.attribute.dialogeContent != null 
			&& step < trigger.attribute.dialogeContent.Length )
		{
			if ( m_wind == null && !m_is_open_window )
			{
				// dialogeType is indexed by the same step, so it must be at least as long as
				// dialogeContent.
				FTTRigger.Attribute.dialoge_type type = trigger.attribute.dialogeType[step];

				GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
				// DialogeUpDownWhithRole reuses the DialogeUpDown class with its own type value;
				// an unlisted type falls back to DialogeMiddleBlack.
				switch ( type )
				{
				case FTTRigger.Attribute.dialoge_type.DialogeUpDown:
					m_dialoge_type = new DialogeUpDown( type );
				break;
				case FTTRigger.Attribute.dialoge_type.DialogeMiddleBlack:
					m_dialoge_type = new DialogeMiddleBlack( type );
					break;
				case FTTRigger.Attribute.dialoge_type.DialogeAllBlack:
					m_dialoge_type = new DialogeAllBlack( type );
					break;
				case FTTRigger.Attribute.dialoge_type.DialogeUpDownWhithRole:
					m_dialoge_type = new DialogeUpDown( type );
					break;
				case FTTRigger.Attribute.dialoge_type.DialogeLeftRight:
					m_dialoge_type = new DialogeLeftRight( type );
					break;
				default:
					m_dialoge_type = new DialogeMiddleBlack( type );
					break;
				}

				// Kept for OpenCallBack, which parses it once the window exists.
				m_str_content = trigger.attribute.dialogeContent[step];
				GTWindowManager.OpenWindow( scene, m_dialoge_type.GetResourcePath(), GTWindow.WindowLayer.Window, typeof( FTStoryDialogeWindow ), OpenCallBack, true );

				m_is_open_window = true;
				m_is_closed = false;
			}

			if ( trigger.attribute.goNext != null 
				&& trigger.attribute.goNext[step] )
			{
				if ( m_last_motion != null )
				{
					m_last_motion.Init( m_trigger );
					m_last_motion.ExcuteStep( m_trigger, m_step + 1 );
				}
				else
				{
					TypeCameraControl controlType = TypeCameraControl.TypeNormal;
					// LeftRight dialogues end with the follow camera and the rest with the normal
					// one; EndAnimationEnd applies the same rule.
					if ( m_dialoge_type.m_dialoge_type == FTTRigger.Attribute.dialoge_type.DialogeLeftRight )
						controlType = TypeCameraControl.TypeFollow;
					ClientEvent.singleton().sendEvent( EventId.TriggerEnd, new EventTriggerCamera( m_trigger, m_step, controlType ) );
				}
			}
		}
	}

	/// <summary>
	/// Parses the text, hooks the next button and shows the first paragraph's role. Typing starts
	/// only once the tween at the first tweener path has finished.
	/// </summary>
	private void OpenCallBack( GTWindow win )
	{
		DivideDialoge( m_str_content );

		m_wind = win;
		// Set before the null check, and it blocks EndDialoge until BeginAnimationEnd clears it.
		m_is_end = true;

		if ( win == null )
			return;

		m_dialoge_window = m_wind as FTStoryDialogeWindow;
		if ( m_dialoge_window != null )
			m_dialoge_window.onClickBtn = OnBtnClick;

		// With no paragraphs nothing is typed; the window waits for GoNext.
		if ( m_all_dialoge.Count > m_paragraph )
		{
			int role_id = m_all_dialoge[m_paragraph].role_id;
			LoadRole( role_id );
		}
		else
			return;
		

		string[] tweeners = m_dialoge_type.GetTweenerPath();

		Transform update_down_xi = win.transform.Find( tweeners[0] );
		if ( update_down_xi != null )
		{
			TweenPosition tween_pos = update_down_xi.GetComponent<TweenPosition>();
			if ( tween_pos != null )
			{
				// Typing begins when this opening tween ends; without a TweenPosition it begins at
				// once.
				tween_pos.onFinished = BeginAnimationEnd;
			}
			else
			{
				BeginAnimationEnd( null );
			}
		}
	}

	/// <summary>
	/// Role 0 is the local player, whose texture is picked by profession; any other id loads
	/// "&lt;id&gt;.png". A missing texture leaves the current portrait. In LeftRight windows with a
	/// selected group role id, both sprites under root_path are hidden, and then the one from
	/// m_prefab_path, or the default, gets that id as its sprite and is shown.
	/// </summary>
	private void LoadRole( int role_id )
	{
		if ( m_wind == null || m_dialoge_type == null )
			return;
		
		Texture2D tex = null;
		Vector3 scale = Vector3.zero;
		if ( role_id == 0 )
		{
			tex = Helper.GetTexByPath( (int)FTPlayerLocal.roleInfo.m_profession + 1000001 + ".png" );
			scale.Set(285f, 285f, 1);
		}
		else
		{
			tex = Helper.GetTexByPath( role_id + ".png" );
			scale.Set(285f, 285f, 1);
		}
		
		if ( tex != null )
		{
			Transform obj = m_wind.transform.Find( m_dialoge_type.GetRoleTexturePath() );
			if ( obj != null )
			{
				UITexture ui_tex = obj.GetComponent<UITexture>();
				if ( ui_tex != null )
				{
					ui_tex.mainTexture = tex;
					ui_tex.transform.localScale = scale;
				}
			}
		}

		if ( m_dialoge_type.m_dialoge_type == FTTRigger.Attribute.dialoge_type.DialogeLeftRight
			&& FTTRiggerGroup.GetInstance().GetRoleID != 0 )
		{
			string root_path = "Camera/Panel_UpDown/AnchorRight/Background/Sprite/";

			//隐藏默认面包
			m_path.Remove(0, m_path.Length);
			m_path.Append(root_path);
			m_path.Append("Sprite (name)");
			FTFunctionClass.SetVisible(m_wind.transform, m_path.ToString(), false);

			//隐藏选择的面包
			m_path.Remove(0, m_path.Length);
			m_path.Append(root_path);
			m_path.Append("Sprite (name1)");
			FTFunctionClass.SetVisible(m_wind.transform, m_path.ToString(), false);

			//修改选择的图片
			if ( m_prefab_path.ContainsKey(FTTRiggerGroup.GetInstance().GetRoleID) )
			{
				m_path.Remove(0, m_path.Length);
				m_path.Append(root_path);
				m_path.Append(m_prefab_path[FTTRiggerGroup.GetInstance().GetRoleID]);
			}
			else
			{
				m_path.Remove(0, m_path.Length);
				m_path.Append(root_path);
				m_path.Append("Sprite (name)");
			}
			FTFunctionClass.ChangeSprite(m_wind.transform, m_path.ToString(),
				FTTRiggerGroup.GetInstance().GetRoleID.ToString());

			//显示
			FTFunctionClass.SetVisible(m_wind.transform, m_path.ToString(), true);
		}
	}

	/// <summary>
	/// A null object and Button_Next both advance; other buttons are ignored.
	/// </summary>
	private void OnBtnClick( GameObject obj )
	{
		if ( obj == null )
		{
			GoNext();
			return;
		}

		if ( obj.name == "Button_Next" )
		{
			GoNext();
			return;
		}
	}

	/// <summary>
	/// If the current paragraph has finished typing, speeds typing up and starts the next
	/// paragraph. Otherwise it clears m_go_next and calls Destory on the running effect. After the
	/// last paragraph, a press once typing has ended sets m_go_next and calls TypeFinished, which
	/// lets EndDialoge close.
	/// </summary>
	private void GoNext()
	{
		if ( m_str_content == null )
			m_go_next = true;

		// Parses on demand if OpenCallBack has not filled the list.
		if ( m_all_dialoge.Count == 0 )
		{
			DivideDialoge( m_str_content );
			TypeFinished();
		}

		if ( m_all_dialoge == null || m_paragraph >= m_all_dialoge.Count )
		{
			if ( m_is_type_end )
			{
				m_go_next = true;
				TypeFinished();
			}
			return;
		}

		if ( m_all_dialoge[m_paragraph].is_show )
		{
			if ( m_type_effect != null )
				m_type_effect.charsPerSecond = 40;

			// The speed is set on the old effect before m_paragraph moves on.
			m_paragraph += 1;

			BeginTypeParagraph();

			if ( m_is_type_end )
				m_go_next = true;
		}
		else
		{
			m_go_next = false;
			if ( m_type_effect != null )
				m_type_effect.Destory();
		}
	}

	private void BeginAnimationEnd( UITweener tween )
	{
		m_is_end = false;
		BeginTypeParagraph();
	}

	/// <summary>
	/// Localizes the paragraph, fills {0} with the player's name, plays its voice line and updates
	/// the portrait. It then writes the text to the label. Typing is driven by a newly added
	/// TypewriterEffect whose callFinished calls TypeFinished. If the label already has an effect,
	/// or the text is empty, or no window exists, the paragraph counts as finished at once.
	/// </summary>
	private void BeginTypeParagraph()
	{
		if ( m_wind == null || m_dialoge_type == null )
		{
			TypeFinished();
			return;
		}

		FTStoryDialogeWindow dialoge_win = m_dialoge_window;
		if ( dialoge_win != null )
		{
			string str = string.Empty;
			string audio_name = string.Empty;
			if ( m_all_dialoge.Count > m_paragraph )
			{
				str = m_all_dialoge[m_paragraph].content;
				if ( string.IsNullOrEmpty(str) )
				{
					TypeFinished();
					return;
				}
				str = Localization.Localize(str);
				str = string.Format(str, FTPlayerLocal.roleInfo.m_Name);
				audio_name = m_all_dialoge[m_paragraph].audio_name;
				LoadRole(m_all_dialoge[m_paragraph].role_id);
			}
			if ( !string.IsNullOrEmpty(audio_name) )
			{
				// Voice names go through GetPlayerAudioName, so one entry can hold a line per
				// profession.
				FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("trigger/" + GetPlayerAudioName(audio_name), 1f, 0ul, LoadAudioCallback));
			}

			m_dialoge_type.ChangeLabelLength(m_wind.transform);

			UILabel label = Helper.ChangeLabeText(m_wind.transform, m_dialoge_type.GetLabelPath(), str);
			if ( label != null )
			{
				label.gameObject.SetActive(false);
				m_type_effect = label.GetComponent<TypewriterEffect>();
				if ( m_type_effect == null )
				{
					m_type_effect = label.gameObject.AddComponent<TypewriterEffect>();
					label.gameObject.SetActive(true);
					m_type_effect.callFinished = TypeFinished;
					if ( !string.IsNullOrEmpty(str) )
					{
						// The typing sound only plays for non-empty text, and its source is kept
						// so EndDialoge can stop it.
						FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10090.mp3", 1f, 0ul, LoadTypeAudioCallback));
					}
				}
				else
					TypeFinished();
			}
			else
				TypeFinished();
		}
	}

	private void LoadAudioCallback( AudioSource source )
	{
		// A new voice line stops the previous one before it is replaced.
		if ( m_source != null )
			m_source.Stop();

		m_source = source;
	}

	private void LoadTypeAudioCallback( AudioSource source )
	{
		m_type_source = source;
	}

	/// <summary>
	/// Marks the current paragraph as shown. m_is_type_end is set only on the last paragraph or an
	/// empty list; with 3 paragraphs that is at m_paragraph 2. Ending is then attempted through
	/// EndDialoge.
	/// </summary>
	private void TypeFinished()
	{
		if ( m_all_dialoge == null )
			m_is_type_end = true;

		if ( m_paragraph < m_all_dialoge.Count )
			m_all_dialoge[m_paragraph].is_show = true;

		if ( m_paragraph == m_all_dialoge.Count-1 )
			m_is_type_end = true;
		else if ( m_all_dialoge.Count == 0 )
			m_is_type_end = true;

		if ( m_is_type_end )
			EndDialoge();
	}

	private void EndDialoge()
	{
		FTStoryDialogeWindow dialoge_win = m_dialoge_window;
		// Closes only when the opening tween is done, the last paragraph is typed and next was
		// pressed.
		if ( dialoge_win != null && !m_is_end && m_is_type_end && m_go_next )
		{
			if ( m_type_source != null )
				m_type_source.Stop();

			string[] tweeners = m_dialoge_type.GetTweenerPath();
			if ( tweeners != null )
			{
				for ( int i = 0; i < tweeners.Length; ++i )
				{
					// Every tweener plays backwards and reports to EndAnimationEnd; m_is_closed
					// lets only the first report act.
					SetTweener( m_wind.transform, tweeners[i], false, EndAnimationEnd );
				}
			}
		}
	}

	/// <summary>
	/// Resets per-run state so the motion can run again, then closes the window and, unless goNext
	/// already did so, hands over to the next motion or ends the trigger. OnDisable also calls
	/// this, so it may run without a window.
	/// </summary>
	private void EndAnimationEnd( UITweener tween )
	{
		if ( m_is_closed )
			return;
		m_is_closed = true;

		m_is_end = false;

		Is_End = true;
		m_end_time = Time.time;
		m_is_open_window = false;

		m_paragraph = 0;
		m_is_type_end = false;
		m_is_open_window = false;
		m_is_end = false;
		m_go_next = false;

		GTWindowManager.CloseWindow( ref m_wind );

		if ( m_trigger != null && m_trigger.attribute.goNext != null && m_trigger.attribute.goNext[m_step] )
			return;

		if ( m_last_motion != null )
		{
			m_last_motion.Init( m_trigger );
			m_last_motion.ExcuteStep( m_trigger, m_step + 1 );
		}
		else
		{
			TypeCameraControl controlType = TypeCameraControl.TypeNormal;
			if ( m_dialoge_type.m_dialoge_type == FTTRigger.Attribute.dialoge_type.DialogeLeftRight )
				controlType = TypeCameraControl.TypeFollow;
			ClientEvent.singleton().sendEvent( EventId.TriggerEnd, new EventTriggerCamera( m_trigger, m_step, controlType ) );
		}
	}

	/// <summary>
	/// Activates the object before playing forward. If it has no UITweener, on_finished(null) runs
	/// at once so callers still move on; if root or path is not found, the callback never runs.
	/// </summary>
	public void SetTweener( Transform root, string path, bool forward, UITweener.OnFinished on_finished )
	{
		if ( root == null )
			return;
		
		Transform obj = root.Find( path );
		if ( obj == null )
			return;
		
		GameObject game_obj = obj.gameObject;
		if ( game_obj == null )
			return;
		
		if ( forward )
			game_obj.SetActive( true );
		
		UITweener tween = game_obj.GetComponent<UITweener>();
		if ( tween != null )
		{
			tween.Play(forward);
			tween.onFinished = on_finished;
		}
		else
		{
			on_finished( null );
		}
	}
}

/// <summary>
/// Turns off autoplay on the model's Animation, sets every state to loop, and plays clips by name,
/// logging names that are not found.
/// </summary>
public class MotionRoleAnimationControl : MonoBehaviour
{
	public MotionRoleAnimationControl()
	{
	}

	void Awake()
	{
		Animation anim = this.gameObject.GetComponent<Animation>();
		if ( animation == null )
			return;
		
		m_all_animation = anim.animation;
		if ( m_all_animation != null )
			m_all_animation.playAutomatically = false;
		
		foreach ( AnimationState state in m_all_animation )
		{
			AnimationEvent anim_event = new AnimationEvent();
			anim_event.functionName = "AnimationEvent" + state.name;
			anim_event.time = state.length;
			
			state.wrapMode = WrapMode.Loop;
		}
	}
	
	void AnimationEventstrigger()
	{
		if ( m_all_animation == null )
			return;
	}
	
	void AnimationEventidle()
	{
		if ( m_all_animation == null )
			return;

		AnimationClip clip = m_all_animation.GetClip( "idle" );
		if ( clip != null )
			PlayClip( "idle" );
	}
	
	private AnimationClip GetClip( string clip_name )
	{
		if ( m_all_animation == null )
			return null;

		AnimationClip clip = m_all_animation.GetClip(clip_name);
		if ( clip != null )
			return clip;

		Helper.Log( "cannot find the " + clip_name );
		return null;
	}
	
	/// <summary>
	/// Returns the clip started, or null; a missing clip is logged by GetClip and again here.
	/// </summary>
	public AnimationClip PlayClip( string clip_name )
	{
		if ( m_all_animation == null )
			return null;

		AnimationClip clip = GetClip( clip_name );
		if ( clip != null )
		{
			m_all_animation.Play( clip_name );
			return clip;
		}

		Helper.Log( "cannot find the " + clip_name );
		return null;
	}
	
	private Animation					m_all_animation;
}

public class MotionRoleCommand : MotionBase
{
	private bool						m_is_load;

	private FTTRigger					m_trigger;
	private int							m_step;

	private GameObject					m_animObj;

	/// <summary>
	/// Commands 100 to 129 map to clips "strigger100" to "strigger129"; any other command plays
	/// "idle".
	/// </summary>
	private Dictionary<CharacterCommand, string>		m_dic_clip_name;
	private System.Text.StringBuilder	m_path;

	/// <summary>
	/// Builds the command-to-clip table once per instance.
	/// </summary>
	public MotionRoleCommand()
	{
		m_path = new System.Text.StringBuilder();
		m_dic_clip_name = new Dictionary<CharacterCommand, string>();
		for ( int i = 100; i <= 129; ++i )
		{
			m_path.Remove( 0, m_path.Length );
			m_path.Append("strigger");
			m_path.Append(i);
			m_dic_clip_name.Add((CharacterCommand)i, m_path.ToString());
		}
	}

	public override void Init( FTTRigger trigger )
	{
		if ( trigger == null )
			return;
	}

	/// <summary>
	/// Starts a load only when no model is loaded. With goNext set it chains at once; otherwise
	/// LoadModel chains after the load.
	/// </summary>
	public override void ExcuteStep( FTTRigger trigger, int step )
	{
		if ( !m_is_load )
			FTSceneManager.GetManager().StartCoroutine(LoadModel( trigger, step ));

		m_trigger = trigger;
		m_step = step;

		if ( trigger.attribute.goNext != null 
			&& trigger.attribute.goNext[step] )
		{
			if ( m_last_motion != null )
			{
				m_last_motion.Init( trigger );
				m_last_motion.ExcuteStep( trigger, step + 1 );
			}
			else
				ClientEvent.singleton().sendEvent( EventId.TriggerEnd, new EventTriggerCamera( trigger, step ) );
		}
	}

	private IEnumerator LoadModel( FTTRigger trigger, int step )
	{
		m_is_load = true;

		if ( trigger == null )
		{
			Is_End = true;
			m_end_time = Time.time;
			ClientEvent.singleton().sendEvent( EventId.TriggerEnd, new EventTriggerCamera( m_trigger, m_step ) );
			yield break;
		}

		// A step with no roleID entry ends the trigger straight away.
		if ( trigger.attribute.roleID.Length <= step )
		{
			Is_End = true;
			m_end_time = Time.time;
			ClientEvent.singleton().sendEvent( EventId.TriggerEnd, new EventTriggerCamera( trigger, step ) );
			yield break;
		}

		string path = string.Empty;
		path = trigger.attribute.assertPath[step] + "/" + trigger.attribute.roleID[step] + "/" + trigger.attribute.roleID[step] + ".prefab";

		// Every "res" is removed: assertPath "res/npc" with role 5 gives "res/npc/5/5.prefab",
		// then "/npc/5/5.prefab".
		path = path.Replace("res", string.Empty);

		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine( GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, path, false));

		if ( holder.obj == null )
		{
			Helper.LogError( "failed load " + path );
			Is_End = true;
			m_end_time = Time.time;
			ClientEvent.singleton().sendEvent( EventId.TriggerEnd, new EventTriggerCamera( m_trigger, m_step ) );
			yield break;
		}

		m_animObj = holder.obj;
		// The object is named after the step, "role_" plus its number.
		m_animObj.name = "role_" + step;

		SkinnedMeshRenderer find_mesh = m_animObj.GetComponentInChildren<SkinnedMeshRenderer>();
		if ( find_mesh != null )
			find_mesh.useLightProbes = true;
		
		if ( trigger == null )
			yield break;

		m_animObj.transform.parent = trigger.transform;

		// rolePos and roleAttackAngle are strings per step, read as local position and Euler
		// angles under the trigger.
		m_animObj.transform.localPosition = FTComponent.StringToVector3(trigger.attribute.rolePos[step]);
		m_animObj.transform.localEulerAngles = FTComponent.StringToVector3(trigger.attribute.roleAttackAngle[step]);
		m_animObj.transform.localScale = Vector3.one;

		NGUITools.SetLayer(m_animObj, LayerMask.NameToLayer("NPC"));

		MotionRoleAnimationControl animation_control = m_animObj.GetComponent<MotionRoleAnimationControl>();
		if ( animation_control == null )
			animation_control = m_animObj.AddComponent<MotionRoleAnimationControl>();

		if ( animation_control != null)
		{
			if ( m_dic_clip_name.ContainsKey(trigger.attribute.roleCommand[step]) )
				animation_control.PlayClip(m_dic_clip_name[trigger.attribute.roleCommand[step]]);
			else
				animation_control.PlayClip( "idle" );
		}

		Is_End = true;
		m_end_time = Time.time;

		// Chaining to the next motion happens here after the load. With goNext set, ExcuteStep has
		// already chained, so it is skipped here.
		if ( trigger.attribute.goNext != null && trigger.attribute.goNext[step] )
			yield break;

		if ( m_last_motion != null && m_trigger != null )
		{
			m_last_motion.Init( m_trigger );
			m_last_motion.ExcuteStep( m_trigger, m_step + 1 );
		}
		else
			ClientEvent.singleton().sendEvent( EventId.TriggerEnd, new EventTriggerCamera( m_trigger, m_step ) );
	}

	/// <summary>
	/// Destroys the model and allows the next ExcuteStep to load again; with no model, m_is_load is
	/// left as it is.
	/// </summary>
	public void ClearModel()
	{
		if ( m_animObj != null )
		{
			GameObject.Destroy(m_animObj);
			m_is_load = false;
		}
	}
}

public class SubtitleControl : MonoBehaviour 
{
	/// <summary>
	/// Seconds since Start, updated every frame.
	/// </summary>
	public float 						m_runTime = 0;
	private float 						m_nowTime;
	private List<float>					m_timeList = new List<float>();//字幕时间列表
	private List<string>				m_textList = new List<string>();//字幕内容列表
	private bool						m_isOpenWin = false;
	/// <summary>
	/// Index of the next subtitle to show.
	/// </summary>
	private int							m_count = 0;
	private GameObject					m_panel = null;//面板
	private UILabel						m_label = null;//显示字幕的标签
	private GTWindow					m_win;
	private FTTRigger					m_trigger;
	private int							m_step;

	void Start()
	{
		m_nowTime = Time.time;
		GTScene S = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(S, "ui/story_dialoge/ui_subtitle", GTWindow.WindowLayer.Window, typeof(FTStoryDialogeWindow), OpenCallBack, true);
        m_isOpenWin = false;
	}
	
	void Update () 
	{
		m_runTime = Time.time - m_nowTime;
		if(m_isOpenWin == false)
			return;
		
		if(m_timeList.Count == 0)
			return;
		
		if(m_count >= m_textList.Count)
			return;
		
		// Times are seconds since Start, not gaps: "1,4.5" shows the first line at 1 s and the
		// second at 4.5 s. At most one subtitle is shown per frame, in list order.
		if(m_runTime >= m_timeList[m_count])
		{
			if(m_label != null)
			{
				m_panel.SetActive(true);
				// Alpha is reset because the previous fade left it at 0.
				m_panel.GetComponent<UIPanel>().alpha = 1;
				m_label.text = Localization.Localize(m_textList[m_count]);
				
				TweenAlpha tween_alpha = m_panel.GetComponent<TweenAlpha>();
				if ( tween_alpha == null )
					tween_alpha = m_panel.AddComponent<TweenAlpha>();
				
				tween_alpha.method = UITweener.Method.Linear;
				tween_alpha.style = UITweener.Style.Once;
				// Each subtitle stays for 2 s, then fades to 0 over 0.5 s.
				tween_alpha.delay = 2;
				tween_alpha.duration = 0.5f;
				tween_alpha.from = 1;
				tween_alpha.to = 0;
				tween_alpha.onFinished = callFinished;
			}
			
			m_count++;
		}
	}

	//把配置表里的时间和文字信息传过来
	public void setTimeAndTextInfo(FTTRigger trigger, int step)
	{
		if ( trigger == null )
			return;

		m_trigger = trigger;
		m_step = step;

		// Both lists are comma-separated and paired by index; float.Parse throws on an entry that
		// is not a number.
		string[] subtitleTimeList = trigger.attribute.subtitleTime[step].Split(',');
		for(int i = 0; i != subtitleTimeList.Length; i++)
		{
			float sumTime = float.Parse(subtitleTimeList[i]);
			m_timeList.Add(sumTime);
		}

		string[] subtitleTextList = trigger.attribute.subtitleText[step].Split(',');
		for(int i = 0; i != subtitleTextList.Length; i++)
		{
			m_textList.Add(subtitleTextList[i]);
		}
	}
	
	//ui的回调
	public void OpenCallBack(GTWindow win)
	{
		if ( win == null )
			return;

		m_win = win;
		
		m_isOpenWin = true;
		m_panel = win.transform.Find("Camera/Anchor/Panel/Subtitle").gameObject;
		if(m_panel != null)
		{
			m_label = m_panel.transform.Find("Label").GetComponent<UILabel>();
		}

		// Hands the trigger and step from setTimeAndTextInfo to Subtitle_Listen, so that call must
		// come before the window opens.
		Subtitle_Listen listen = win.transform.GetComponent<Subtitle_Listen>();
		if ( listen != null )
			listen.setTriggerInfo( m_trigger, m_step );
	}
	
	private void OnDestroy()
	{
		GTWindowManager.CloseWindow( ref m_win );
	}
	
	//面板结束时
	private void callFinished(UITweener alpha)
	{
		// Hides the panel and removes the finished tween.
		m_panel.SetActive(false);
		if ( alpha != null )
		{
			alpha.enabled = false;
			Destroy(alpha);
		}
	}
}

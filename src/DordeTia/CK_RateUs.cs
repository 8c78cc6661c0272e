/*
 * Shows a persistent rate-the-game window that tracks launches in PlayerPrefs. f_Init sets the
 * locale, fills the labels and counts a launch; f_ShowAtempt slides the window in once the count
 * reaches ShowCount. In the window, a star tap lights the stars and decides whether the OK button
 * opens the store page, and a release after OK or Exit hides the window back at its start
 * position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

namespace DordeTia
{
	/// <summary>
	/// Окно оценки игры.
	/// </summary>
	public class CK_RateUs : MonoBehaviour
	{
		/// <summary>
		/// Ключь для сохранения показов окна.
		/// </summary>
		public const string k_Rate = "RateUs";
		/// <summary>
		/// Ключь для сохранения оценки.
		/// </summary>
		public const string k_RateButton = "RateButton";
		/// <summary>
		/// Пакет приложения в маркете
		/// </summary>
		public string AppPackageName = string.Empty;
		public static CK_RateUs Instance;

		/// <summary>
		/// Лист с языками.
		/// </summary>
		public List<CK_RateUsLang> ml_Ratelang = new List<CK_RateUsLang> ();
		/// <summary>
		/// Количество показов окна.
		/// </summary>
		public int ShowCount;
		AudioClip m_AudioClip;
		/// <summary>
		/// Получение/Установка языка.
		/// </summary>
		public Enums.Local me_Locale {
			get { return locale; }
			set { 
				locale = value;
			}
		}
		public TextMesh mt_Label0;
		public TextMesh mt_Label1;
		public List<GameObject> ml_ListStars = new List<GameObject> ();
		public GameObject buttonRate;
		public List<BoxCollider> ml_buttonList = new List<BoxCollider> ();
		private bool m_buttonRateIsPress;
		private GameObject m_PressedButton;
		Enums.Local locale;

		/// <summary>
		/// Awake stores the static Instance and keeps the window across scene loads.
		/// </summary>
		void Awake() {
			Instance = this;
			DontDestroyOnLoad (this);
			// Both labels draw five orders above the window sprite on its layer, so the text sits
			// over it.
			mt_Label0.GetComponent<Renderer>().sortingOrder = gameObject.GetComponent<SpriteRenderer>().sortingOrder + 5;
			mt_Label0.GetComponent<Renderer>().sortingLayerName = gameObject.GetComponent<SpriteRenderer>().sortingLayerName;
			mt_Label1.GetComponent<Renderer>().sortingOrder = gameObject.GetComponent<SpriteRenderer>().sortingOrder + 5;
			mt_Label1.GetComponent<Renderer>().sortingLayerName = gameObject.GetComponent<SpriteRenderer>().sortingLayerName;

			// The position at Awake is the hidden spot that closing returns to.
			startPos = gameObject.transform.position;
		}
		Vector3 startPos;
		/// <summary>
		/// Each f_Init call counts one more launch, so it should run once per start.
		/// </summary>
		public void f_Init (Enums.Local local) {
			me_Locale = local;
			f_setLocalization ();
			f_setStartRateCount ();
		}

		public void f_Init () {
			me_Locale = f_GetLang ();
			f_setLocalization ();
			f_setStartRateCount ();
		}

		/// <summary>
		/// Ukrainian and Belarusian share the RUS texts, and any language not listed falls back to
		/// ENG.
		/// </summary>
		static Enums.Local f_GetLang ()
		{
			if (Application.systemLanguage == SystemLanguage.French) {
				return Enums.Local.FRA;
			}
			if (Application.systemLanguage == SystemLanguage.German) {
				return Enums.Local.GER;
			}
			if (Application.systemLanguage == SystemLanguage.Polish) {
				return Enums.Local.POL;
			}
			if (Application.systemLanguage == SystemLanguage.Portuguese) {
				return Enums.Local.PORT;
			}
			if (Application.systemLanguage == SystemLanguage.Russian) {
				return Enums.Local.RUS;
			}
			if (Application.systemLanguage == SystemLanguage.Ukrainian) {
				return Enums.Local.RUS;
			}
			if (Application.systemLanguage == SystemLanguage.Belarusian) {
				return Enums.Local.RUS;
			}
			if (Application.systemLanguage == SystemLanguage.Spanish) {
				return Enums.Local.ISP;
			}
			if (Application.systemLanguage == SystemLanguage.Italian) {
				return Enums.Local.ITAL;
			}
			if (Application.systemLanguage == SystemLanguage.Greek) {
				return Enums.Local.GRES;
			}
			if (Application.systemLanguage == SystemLanguage.Chinese) {
				return Enums.Local.CHI;
			}
			if (Application.systemLanguage == SystemLanguage.Czech) {
				return Enums.Local.CHE;
			}
			if (Application.systemLanguage == SystemLanguage.Dutch) {
				return Enums.Local.DAU;
			}
			return Enums.Local.ENG;
		}
		// Update is called once per frame
		void Update () {
			f_Click ();
		}

		void f_Click ()
		{
			Ray ray;

			RaycastHit hit;

			GameObject btn = null;
			if (Input.GetMouseButtonDown (0)) {
				ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				// Only colliders within 50 units count; each tag branch acts on the same hit.
				if (Physics.Raycast (ray, out hit, 50)) {
					if (hit.collider.CompareTag ("Rate_Ok")) {
						btn = hit.collider.gameObject;
						// goRate is set only by a star tap, so OK before any star just hides the
						// window without storing anything.
						if (goRate) {
							f_ButtonPressedDown (btn.transform);
							m_buttonRateIsPress = true;
							m_PressedButton = btn;
							// Opens the market details page for AppPackageName and then stores 666
							// under k_RateButton.
							var url = "market://details?id=" + AppPackageName;
							Application.OpenURL (url);
							f_IsRate ();
							print ("RATEEEE");
						} else {
							print ("RATEEEE False");
							gameObject.transform.position = startPos;
							gameObject.SetActive (false);
						}
					}


					if (hit.collider.CompareTag ("Rate_Exit")) {
						btn = hit.collider.gameObject;
						f_ButtonPressedDown (btn.transform);
						m_buttonRateIsPress = true;
						m_PressedButton = btn;
					}

					if (hit.collider.CompareTag ("Rate_Star")) {

						f_SetActiveStar (int.Parse (hit.collider.gameObject.name));
						// Star object names are parsed as indices, so a name that is not an
						// integer throws; names above 2 allow rating.
						if (int.Parse (hit.collider.gameObject.name) > 2) {
							goRate = true;
							print ("Go_RATE");
						} else {
							goRate = false;
							// A low score resets the launch count to 0, so the window waits
							// another ShowCount launches.
							f_SetKey (k_Rate, 0);
							print ("NO RATE");
						}
						// Any star tap makes the rate button opaque and clickable.
						buttonRate.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
						buttonRate.GetComponent<BoxCollider> ().enabled = true;
					}
				}
			}

			// The window closes on release, not on press, for both OK with a rating and Exit.
			if (Input.GetMouseButtonUp (0)) {
				if (m_buttonRateIsPress) {
					f_CloseRateWindow ();
					if (m_PressedButton != null) {
						f_ButtonPressedUp (m_PressedButton.transform);
						m_PressedButton = null;
					}
					m_buttonRateIsPress = false;
				}
			}
		}
		/// <summary>
		/// Нажатие на звезду (Работает все выше И коллайдер)
		/// </summary>
		/// <param name="index">Index.</param>
		public void f_SetActiveStar (int index) {
			// Example: with five stars and index 2, stars 0 to 2 get full alpha and stars 3 and 4
			// half alpha.
			for (int i = 0; i < ml_ListStars.Count; i++) {
				if (i <= index) {
					ml_ListStars [i].GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				} else {
					ml_ListStars [i].GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.5f);

				}
			}
		}


		/// <summary>
		/// Показать попытку.
		/// </summary>
		public void f_ShowAtempt () {
			print (!(f_GetKey (CK_RateUs.k_RateButton) == 666));
			// Shows the window once the launch count reaches ShowCount, and never after 666 has
			// been stored under k_RateButton. A window closed earlier is inactive, so it is woken first.
			if (f_GetKey (CK_RateUs.k_Rate) >= ShowCount && f_GetKey (CK_RateUs.k_RateButton) != 666) {
				gameObject.SetActive (true);
				StartCoroutine (_SetRateWindow (true));
			}
		}



		/// <summary>
		/// Закрыть окно.
		/// </summary>
		void f_CloseRateWindow () {

			transform.position = startPos;
			gameObject.SetActive (false);
		}



		/// <summary>
		/// Unlike f_ShowAtempt, this skips the count checks and does not activate the object, so
		/// the window must already be active.
		/// </summary>
		public void f_ShowRateWin () {
			StartCoroutine (_SetRateWindow (true));
		}
		/// <summary>
		/// Окно оценки.
		/// </summary>
		/// <returns>The set rate window.</returns>
		private IEnumerator _SetRateWindow (bool _MglaSwich)
		{
			f_setLocalization ();
			// Element 1 stays unclickable while the window slides and needs the list to hold at
			// least two entries.
			ml_buttonList [1].enabled = false;
			// Only y is compared; MoveTowards at 10 units per second reaches 12.9 exactly, ending
			// the loop.
			while (gameObject.transform.position.y != 12.9f) {
				gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, new Vector3 (0, 12.9f, gameObject.transform.position.z), Time.deltaTime * 10);
				yield return null;
			}
			ml_buttonList [1].enabled = true;
		}

		bool goRate;

		/// <summary>
		/// Установка локализации.
		/// </summary>

		private void f_setLocalization ()
		{
			// Every matching entry is applied, so with duplicates the last one wins.
			bool isLanngFind = false;
			for (int i = 0; i < ml_Ratelang.Count; i++) {
				if (ml_Ratelang [i].me_Local == me_Locale) {
					mt_Label0.text = ml_Ratelang [i].RateUsText0;
					mt_Label1.text = ml_Ratelang [i].RateUsText1;
					m_AudioClip = ml_Ratelang [i].RateVoise;
					isLanngFind = true;
				}
			}
			if (!isLanngFind) {
				// Without a match, entry 1 is used, not entry 0.
				mt_Label0.text = ml_Ratelang [1].RateUsText0;
				mt_Label1.text = ml_Ratelang [1].RateUsText1;
				m_AudioClip = ml_Ratelang [1].RateVoise;
			}
		}

		/// <summary>
		/// Вспомогательный метод. Отсчитывает сколько раз было запущено приложения.
		/// </summary>
		public static void f_setStartRateCount ()
		{
			// Example: no key reads -1, is set to 0 and then raised to 1; a stored 3 becomes 4.
			if (f_GetKey (CK_RateUs.k_Rate) < 0) {
				f_SetKey (CK_RateUs.k_Rate, 0);
			}
			if (f_GetKey (CK_RateUs.k_Rate) >= 0) {
				f_SetKey (CK_RateUs.k_Rate, f_GetKey (CK_RateUs.k_Rate) + 1);
			}
		}

		public static void f_IsRate () {
			f_SetKey (CK_RateUs.k_RateButton, 666);
		}


		public static int f_SetKey (string _key, int _value)
		{
			PlayerPrefs.SetInt (_key, _value);
			return _value;
		}

		/// <summary>
		/// Absent keys read as -1, which passes the 666 test and stays below any non-negative
		/// ShowCount.
		/// </summary>
		public static int f_GetKey (string _key)
		{
			if (PlayerPrefs.HasKey (_key)) {
				return PlayerPrefs.GetInt (_key);
			} else
				return -1;
		}

		void f_ButtonPressedDown (Transform obj)
		{
			// Shrinks each axis by 10%, so a scale of 1 becomes 0.9.
			obj.localScale = new Vector3 (obj.localScale.x - obj.localScale.x * 0.1f, obj.localScale.y - obj.localScale.y * 0.1f, obj.localScale.z - obj.localScale.z * 0.1f);

		}

		void f_ButtonPressedUp (Transform obj)
		{
			// Release sets unit scale instead of undoing the shrink.
			obj.localScale = Vector3.one;
		}

	}
}

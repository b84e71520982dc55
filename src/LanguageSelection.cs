using UnityEngine;

/// <summary>
/// This example script shows how to allow a user to pick the language they want to use.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Language Selection")]
[RequireComponent(typeof(UIPopupList))]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;
	
	/// <summary>
	/// Refresh runs before Start adds the onChange handler, so setting the initial value does not
	/// write back to Localization.
	/// </summary>
	void Awake () { mList = GetComponent<UIPopupList>(); Refresh(); }
	
	void Start ()
	{
		EventDelegate.Add(mList.onChange, () =>
		{
			// UIPopupList.current is the list raising this change.
			Localization.language = UIPopupList.current.value;
		});
	}

	public void Refresh ()
	{
		if (mList != null && Localization.knownLanguages != null)
		{
			mList.Clear();

			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
				mList.items.Add(Localization.knownLanguages[i]);

			mList.value = Localization.language;
		}
	}
}

/*
 * Draws the bonus flame meter as a GUITexture whose height tracks lvlMngr.bonusBar. When the bar
 * is full it swaps to a flashing texture and spawns the firstClick reward object once per fill.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;

[System.Serializable]
public class tutFlame : MonoBehaviour
{
	public bool onFire;

	public tutFireClick firstClick;

	public bool fireOnce;

	public Texture2D flame;

	public Texture2D flameClickTexture;

	public Texture2D flameClickFlash;

	private Texture2D flameClick;

	private static tutLvlMngr lvlMngr;

	public virtual void Awake()
	{
		fireOnce = true;
		lvlMngr = (tutLvlMngr)FindObjectOfType(typeof(tutLvlMngr));
		StartCoroutine_Auto(flameTexture());
	}

	public virtual IEnumerator flameTexture()
	{
		flameClick = flameClickTexture;
		yield return new WaitForSeconds(0.2f);
		flameClick = flameClickFlash;
		yield return new WaitForSeconds(0.2f);
		// Restarting itself makes the texture alternate indefinitely, one full flash cycle every
		// 0.4 seconds.
		StartCoroutine("flameTexture");
	}

	public virtual void OnGUI()
	{
		if (onFire)
		{
			Rect pixelInset = guiTexture.pixelInset;
			pixelInset.height = 0f;
			guiTexture.pixelInset = pixelInset;
			lvlMngr.bonusBar = 0;
			lvlMngr.bonusCombo = 0;
			// Re-arms the one-time spawn so the next full bar creates another reward object.
			fireOnce = true;
		}
		else if (lvlMngr.bonusBar < lvlMngr.maxBonus)
		{
			Rect pixelInset2 = guiTexture.pixelInset;
			// Scales the 168-pixel full height by the fill ratio: bonusBar 3 of maxBonus 12 gives
			// 25%, so 42 pixels.
			pixelInset2.height = 168f * ((float)lvlMngr.bonusBar * 100f / (float)lvlMngr.maxBonus) / 100f;
			guiTexture.pixelInset = pixelInset2;
			guiTexture.texture = flame;
		}
		else
		{
			Rect pixelInset3 = guiTexture.pixelInset;
			pixelInset3.height = 168f;
			guiTexture.pixelInset = pixelInset3;
			guiTexture.texture = flameClick;
			if (fireOnce)
			{
				fireOnce = false;
				UnityEngine.Object.Instantiate(firstClick);
			}
		}
	}

	public virtual void Main()
	{
	}
}

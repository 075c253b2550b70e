/*
 * Every frame this script reads the saved "Background" number and puts the matching texture on the
 * shared background material, so a change to that setting shows up on the next frame.
 */
using UnityEngine;

/**
 * Script for switching the background.
 */
public class Background : MonoBehaviour {

	// The background.
	public Material background_;
	/// <summary>
	/// The fourteen textures map in order to the values 0 through 13, so a is used for 0 and n for
	/// 13.
	/// </summary>
	public Texture a, b, c, d, e, f, g, h, i, j, k, l, m, n;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// A missing key reads as 0 and shows texture a. Any value outside 0 to 13 matches no
		// branch and leaves the current texture in place.
		if (PlayerPrefs.GetInt ("Background") == 0) {
			background_.mainTexture = a;
		} if (PlayerPrefs.GetInt ("Background") == 1) {
			background_.mainTexture = b;
		} if (PlayerPrefs.GetInt ("Background") == 2) {
			background_.mainTexture = c;
		} if (PlayerPrefs.GetInt ("Background") == 3) {
			background_.mainTexture = d;
		} if (PlayerPrefs.GetInt ("Background") == 4) {
			background_.mainTexture = e;
		} if (PlayerPrefs.GetInt ("Background") == 5) {
			background_.mainTexture = f;
		} if (PlayerPrefs.GetInt ("Background") == 6) {
			background_.mainTexture = g;
		} if (PlayerPrefs.GetInt ("Background") == 7) {
			background_.mainTexture = h;
		} if (PlayerPrefs.GetInt ("Background") == 8) {
			background_.mainTexture = i;
		} if (PlayerPrefs.GetInt ("Background") == 9) {
			background_.mainTexture = j;
		} if (PlayerPrefs.GetInt ("Background") == 10) {
			background_.mainTexture = k;
		} if (PlayerPrefs.GetInt ("Background") == 11) {
			background_.mainTexture = l;
		} if (PlayerPrefs.GetInt ("Background") == 12) {
			background_.mainTexture = m;
		} if (PlayerPrefs.GetInt ("Background") == 13) {
			background_.mainTexture = n;
		}
	}
}

/*
 * Switches Unity's quality level to index 3 when this component awakes.
 */
using UnityEngine;

public class ZLdji : MonoBehaviour
{
	private void Start()
	{
	}

	private void Awake()
	{
        QualitySettings.SetQualityLevel(3);
    }

	private void Update()
	{
	}
}

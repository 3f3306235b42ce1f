/*
 * Records the train's position in Awake. setParent lets the train move with another transform, and
 * ResetToOriginalPos stops its iTween motion, unparents it and puts it back there.
 */
using UnityEngine;

public class SelectionTrainScript : MonoBehaviour {

	public Transform TrainFrontViewCameraPos;
	public Transform TrainEngineTarget;
	public float mf_AngleForTrain;

	[HideInInspector] public Vector3 _startPos;

	void Awake()
	{
		_startPos = transform.position;
	}

	public void setParent(Transform parent)
	{
		transform.parent = parent;
	}

	public void ResetToOriginalPos()
	{
		iTween.Stop (gameObject);
		setParent (null);
		transform.position = _startPos;
	}
}

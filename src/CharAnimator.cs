using UnityEngine;

/// <summary>
/// Steps its object's SpriteRenderer through frames. Without loop it stays on the last frame.
/// </summary>
public class CharAnimator : MonoBehaviour {

	public Sprite[] frames;

	bool loop;
	float secondsPerFrame;
	float timer;
	int frame = -1;

	public void PlayAnim(bool isLoop, float frameTime)
	{
		loop = isLoop;
		secondsPerFrame = frameTime;
		timer = 0;
		frame = 0;
		GetComponent<SpriteRenderer>().sprite = frames[0];
	}

	void Update () {
		if(frame < 0)
		{
			return;
		}
		timer += Time.deltaTime;
		if(timer < secondsPerFrame)
		{
			return;
		}
		timer -= secondsPerFrame;
		if(frame + 1 < frames.Length)
		{
			frame++;
		}
		else if(loop)
		{
			frame = 0;
		}
		else
		{
			frame = -1;
			return;
		}
		GetComponent<SpriteRenderer>().sprite = frames[frame];
	}
}

// Replacement for iTween, the outside tween library that Unity would compile beside the scripts
// and that no registry serves. Own code, written from the calls in src/: each tween is a component
// on its object, waits its delay, then runs over scaled time with linear easing, and a tween of
// the same kind that starts on an object replaces the one running there.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { easeInOutQuad, easeInBounce, easeInBack }

	string kind;
	Hashtable args;
	float delay;
	float time;
	float elapsed;
	bool running;
	Vector3 from;
	Vector3 to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "value", args); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, "punchscale", args); }
	public static void PunchPosition(GameObject target, Hashtable args) { Launch(target, "punchposition", args); }
	public static void PunchRotation(GameObject target, Hashtable args) { Launch(target, "punchrotation", args); }

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number("delay", args, 0f);
		tween.time = Number("time", args, 1f);
	}

	static float Number(string key, Hashtable args, float value)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : value;
	}

	void Update()
	{
		if (!running)
		{
			delay -= Time.deltaTime;
			if (delay > 0f)
				return;
			Begin();
		}
		elapsed += Time.deltaTime;
		float t = time > 0f ? Math.Min(1f, elapsed / time) : 1f;
		Apply(t);
		if (t >= 1f)
			Destroy(this);
	}

	void Begin()
	{
		running = true;
		foreach (iTween other in gameObject.GetComponents<iTween>())
			if (other != this && other.running && other.kind == kind)
			{
				// A punch that is cut short first goes back to where it began.
				if (kind.StartsWith("punch"))
					other.Apply(1f);
				Destroy(other);
			}
		from = Current();
		switch (kind)
		{
		case "move":
			to = new Vector3(Number("x", args, from.x), Number("y", args, from.y), Number("z", args, from.z));
			break;
		case "scale":
			to = (Vector3)args["scale"];
			break;
		case "rotate":
			to = (Vector3)args["rotation"];
			break;
		case "fade":
			to = new Vector3(Number("alpha", args, 0f), 0f, 0f);
			break;
		case "value":
			from = new Vector3(Number("from", args, 0f), 0f, 0f);
			to = new Vector3(Number("to", args, 0f), 0f, 0f);
			break;
		default:
			to = new Vector3(Number("x", args, 0f), Number("y", args, 0f), Number("z", args, 0f));
			break;
		}
	}

	bool Local { get { return args.ContainsKey("islocal") && (bool)args["islocal"]; } }

	Vector3 Current()
	{
		switch (kind)
		{
		case "move":
		case "punchposition":
			return Local ? transform.localPosition : transform.position;
		case "scale":
		case "punchscale":
			return transform.localScale;
		case "fade":
			SpriteRenderer sprite = GetComponent<SpriteRenderer>();
			TextMesh text = GetComponent<TextMesh>();
			return new Vector3(sprite ? sprite.color.a : text ? text.color.a : 1f, 0f, 0f);
		default:
			return transform.eulerAngles;
		}
	}

	/// <summary>
	/// t runs from 0 to 1. A punch swings around where it began and is back there at 1.
	/// </summary>
	void Apply(float t)
	{
		Vector3 value = kind.StartsWith("punch") ? from + to * ((float)Math.Sin(t * Math.PI * 2) * (1f - t)) : from + (to - from) * t;
		switch (kind)
		{
		case "move":
		case "punchposition":
			if (Local)
				transform.localPosition = value;
			else
				transform.position = value;
			break;
		case "scale":
		case "punchscale":
			transform.localScale = value;
			break;
		case "rotate":
		case "punchrotation":
			transform.eulerAngles = value;
			break;
		case "fade":
			SpriteRenderer sprite = GetComponent<SpriteRenderer>();
			TextMesh text = GetComponent<TextMesh>();
			if (sprite)
				sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, value.x);
			if (text)
				text.color = new Color(text.color.r, text.color.g, text.color.b, value.x);
			break;
		case "value":
			gameObject.SendMessage((string)args["onupdate"], value.x);
			break;
		}
	}
}

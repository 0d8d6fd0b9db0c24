// Stand-in for Unity's built-in components, UI, audio mixer and video player (not Unity): no
// renderer, animation player or sound; each keeps the state that the game sets and reads.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Material : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class ParticleSystemRenderer : Renderer
    {
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>
    /// Records each trigger that is set; no clips play.
    /// </summary>
    public class Animator : Behaviour
    {
        public List<string> triggers = new List<string>();

        public void SetTrigger(string name) => triggers.Add(name);
    }

    public struct AnimatorStateInfo
    {
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }

    public class Canvas : Behaviour
    {
    }

    public class CanvasGroup : Component
    {
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
    }

    public class UnityEvent : UnityEventBase
    {
        private UnityAction calls;

        public void AddListener(UnityAction call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        private UnityAction<T0> calls;

        public void AddListener(UnityAction<T0> call) => calls += call;
        public void Invoke(T0 arg0) => calls?.Invoke(arg0);
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public Sprite overrideSprite;
    }

    public abstract class Selectable : Behaviour
    {
        public Graphic targetGraphic;

        internal abstract void Press();
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();

        internal override void Press() => onClick.Invoke();
    }

    public class Toggle : Selectable
    {
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
        private bool on = true;

        /// <summary>
        /// A new value raises onValueChanged.
        /// </summary>
        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value)
                    return;
                on = value;
                onValueChanged.Invoke(value);
            }
        }

        internal override void Press() => isOn = !isOn;
    }
}

namespace UnityEngine.Audio
{
    /// <summary>
    /// Keeps exposed values by name; nothing is heard.
    /// </summary>
    public class AudioMixer : Object
    {
        private readonly Dictionary<string, float> values = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            values[name] = value;
            Debug.Log($"AudioMixer {name} = {value} dB");
            return true;
        }

        public bool GetFloat(string name, out float value) => values.TryGetValue(name, out value);
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Debug.Log("VideoPlayer plays");
        }

        public void Stop()
        {
            isPlaying = false;
            Debug.Log("VideoPlayer stops");
        }
    }
}

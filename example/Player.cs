// Host stand-in: what Unity's event system does with a player's pointer and keyboard. It finds
// objects by name and hands them pointer events, moving Input.mousePosition with the pointer.
using System;
using System.Globalization;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TorreVik.Example
{
    public class Player
    {
        readonly Kitchen kitchen;
        readonly PointerEventData pointer = new PointerEventData();

        public Player(Kitchen kitchen) { this.kitchen = kitchen; }

        /// <summary>
        /// The first active object of that name (a copy's "(Clone)" may be left out), searching the
        /// scene in order; null when there is none.
        /// </summary>
        public GameObject Find(string name) => Find(kitchen.root.transform, name);

        static GameObject Find(Transform t, string name)
        {
            if (!t.gameObject.activeInHierarchy) return null;
            if (t.name == name || t.name == name + "(Clone)") return t.gameObject;
            foreach (Transform child in t)
            {
                GameObject found = Find(child, name);
                if (found != null) return found;
            }
            return null;
        }

        GameObject Need(string name) => Find(name) ?? throw new ArgumentException("no active object named " + name);

        /// <summary>
        /// Press and release: a button's click while it is interactable, else the pointer handlers.
        /// A button whose image is switched off is not hit, as Unity's raycaster sees it: the tap
        /// reaches nothing and the answer is false.
        /// </summary>
        public bool Tap(string name)
        {
            GameObject go = Need(name);
            Host.SetMousePosition(go.transform.position);
            Host.PressMouseButton(0);
            Button button = go.GetComponent<Button>();
            bool shown = button == null || button.image == null || button.image.enabled;
            if (shown && button != null && button.interactable)
                Host.Guard(button.onClick.Invoke);
            else if (shown)
            {
                Hand<IPointerDownHandler>(go, h => h.OnPointerDown(pointer));
                Host.Run(Host.FrameTime);
                Hand<IPointerUpHandler>(go, h => h.OnPointerUp(pointer));
            }
            Host.Run(Host.FrameTime);
            return shown;
        }

        /// <summary>Press on name, move the pointer to target over the given seconds, release.</summary>
        public void Drag(string name, string target, float seconds = 0.5f)
        {
            GameObject go = Need(name);
            Vector3 from = go.transform.position;
            Vector3 to = Need(target).transform.position;
            Host.SetMousePosition(from);
            Host.PressMouseButton(0);
            Hand<IPointerDownHandler>(go, h => h.OnPointerDown(pointer));
            Host.Run(Host.FrameTime);
            Hand<IBeginDragHandler>(go, h => h.OnBeginDrag(pointer));
            int frames = Math.Max(1, (int)Math.Round(seconds / Host.FrameTime));
            for (int i = 1; i <= frames; i++)
            {
                Host.SetMousePosition(Vector3.LerpUnclamped(from, to, i / (float)frames));
                Hand<IDragHandler>(go, h => h.OnDrag(pointer));
                Host.Run(Host.FrameTime);
            }
            Hand<IEndDragHandler>(go, h => h.OnEndDrag(pointer));
            Hand<IPointerUpHandler>(go, h => h.OnPointerUp(pointer));
            Host.Run(Host.FrameTime);
        }

        /// <summary>Hands an event to each handler of the object, as the event system does.</summary>
        static void Hand<T>(GameObject go, Action<T> handle)
        {
            foreach (T h in go.GetComponents<T>()) Host.Guard(() => handle(h));
        }

        /// <summary>Typing into a text field sets its text.</summary>
        public void Type(string name, string text)
        {
            Need(name).GetComponent<TextMeshProUGUI>().text = text;
            Host.Run(Host.FrameTime);
        }

        public void Wait(float seconds) => Host.Run(seconds);

        /// <summary>What the screen shows of an object and its active children.</summary>
        public string Show(string name = null)
        {
            var text = new StringBuilder();
            Show(name == null ? kitchen.root.transform : Need(name).transform, 0, text);
            return text.ToString();
        }

        static void Show(Transform t, int depth, StringBuilder text)
        {
            if (!t.gameObject.activeInHierarchy) return;
            text.Append(new string(' ', depth * 2)).Append(t.name);
            TextMeshProUGUI tmp = t.GetComponent<TextMeshProUGUI>();
            if (tmp != null && tmp.enabled && tmp.text != "") text.Append(" \"").Append(tmp.text).Append('"');
            Image image = t.GetComponent<Image>();
            if (image != null && image.enabled && image.color.a > 0)
            {
                if (image.sprite != null) text.Append(" [").Append(image.sprite.name).Append(']');
                if (image.fillAmount < 1) text.Append(" fill ").Append(image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
            }
            SpriteRenderer sprite = t.GetComponent<SpriteRenderer>();
            if (sprite != null && sprite.enabled && sprite.sprite != null && t.localScale != Vector3.zero) text.Append(" [").Append(sprite.sprite.name).Append(']');
            Button button = t.GetComponent<Button>();
            if (button != null && !button.interactable) text.Append(" (off)");
            text.Append('\n');
            foreach (Transform child in t) Show(child, depth + 1, text);
        }

        /// <summary>Runs one command line; false once the player quits.</summary>
        public bool Command(string line)
        {
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return true;
            try
            {
                switch (words[0])
                {
                    case "tap":
                        if (!Tap(words[1])) Console.WriteLine("error: no shown object named " + words[1]);
                        break;
                    case "drag":
                        string[] rest = words[2].Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        Drag(words[1], rest[0], rest.Length > 1 ? float.Parse(rest[1], CultureInfo.InvariantCulture) : 0.5f);
                        break;
                    case "type": Type(words[1], words.Length > 2 ? words[2] : ""); break;
                    case "wait": Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
                    case "show": Console.Write(Show(words.Length > 1 ? words[1] : null)); break;
                    case "quit": return false;
                    default: Console.WriteLine("error: unknown command " + words[0]); break;
                }
            }
            catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
            {
                Console.WriteLine("error: " + (e is ArgumentException ? e.Message : "usage: tap NAME | drag NAME TARGET [SECONDS] | type NAME TEXT | wait SECONDS | show [NAME] | quit"));
            }
            return true;
        }
    }
}

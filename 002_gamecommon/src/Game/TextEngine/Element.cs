/*
 * Defines what every piece of a text block provides: its source content, a GameObject fragment for
 * a given available width, its fragment's name and size, and an IsFinished flag saying whether it
 * has been fully placed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.TextEngine
{
    public abstract class Element
    {
        public string Content { get; protected set; }

        public Element(string content)
        {
            Content = content;
        }

        public abstract GameObject GetFragmentGameObject(float availableWidth);

        protected abstract string GetFragmentName();

        protected abstract Vector2 GetFragmentSize();

        public abstract bool IsFinished { get; }

        public virtual Dictionary<string, Action<string>> CallbackDict { get; set; }
    }
}

// Stands in for the application framework's conditional-formatting contract between a list
// editor and whoever colours it: the editor asks for each object (and each of its cells) and
// paints what the colour set holds for each target.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.ExpressApp.Editors {
    public enum ColorHighlightingTarget { BackColor, ForeColor }
    public class ColorSet {
        readonly Dictionary<ColorHighlightingTarget, Color> colors = new Dictionary<ColorHighlightingTarget, Color>();

        public bool IsEmpty {
            get { return colors.Count == 0; }
        }
        public void SetTargetColor(Color color, string targetName) {
            colors[(ColorHighlightingTarget)Enum.Parse(typeof(ColorHighlightingTarget), targetName)] = color;
        }
        /// <summary>
        /// Empty when the set holds no colour for the target.
        /// </summary>
        public Color GetTargetColor(ColorHighlightingTarget target) {
            Color color;
            return colors.TryGetValue(target, out color) ? color : Color.Empty;
        }
        public void AppendOnlyMissingTargets(ColorSet colorSet) {
            foreach(KeyValuePair<ColorHighlightingTarget, Color> pair in colorSet.colors)
                if(!colors.ContainsKey(pair.Key))
                    colors.Add(pair.Key, pair.Value);
        }
    }
    public class ObjectConditionalFormattingEventArgs : EventArgs {
        public ObjectConditionalFormattingEventArgs(object obj, string propertyName) {
            Object = obj;
            PropertyName = propertyName;
        }
        public object Object { get; }
        /// <summary>
        /// Empty for the whole row; a column's property name for one of its cells.
        /// </summary>
        public string PropertyName { get; }
        public ColorSet ColorSet { get; set; }
    }
    public interface ISupportConditionalFormatting {
        event EventHandler<ObjectConditionalFormattingEventArgs> ObjectConditionalFormatting;
    }
}

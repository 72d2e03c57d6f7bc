// Stand-in for TMPro.TMP_Text (TextMeshPro): a text whose visible characters can be limited.
using System.Text.RegularExpressions;
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : Component
    {
        private static readonly Regex RichTextTag = new Regex( "<[^>]*>" );

        public TMP_Text()
        {
            this.textInfo = new TMP_TextInfo();
            this.maxVisibleCharacters = 99999;
            this.color = Color.white;
        }

        public Color color { get; set; }

        public string text { get; set; }

        public int maxVisibleCharacters { get; set; }

        public TMP_TextInfo textInfo { get; private set; }

        /// <summary>Lays the text out again: counts its characters, rich-text tags left out.</summary>
        public void ForceMeshUpdate()
        {
            this.textInfo.characterCount = RichTextTag.Replace( this.text ?? string.Empty, string.Empty ).Length;
        }
    }
}

// Stand-in for TMPro.TMP_TextInfo (TextMeshPro): what the last layout of a text found.
namespace TMPro
{
    public class TMP_TextInfo
    {
        public int characterCount;
    }
}

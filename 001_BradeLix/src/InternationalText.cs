/*
 * Holds one text in Thai and English as a value type; the constructor assigns both fields.
 */
namespace BradeLix
{
    // ภาษาสากล (รองรับภาษาไทย และภาษาอังกฤษ)
    public struct InternationalText
    {
        public string TextTh;
        public string TextEn;

        public InternationalText(string textTh, string textEn)
        {
            TextTh = textTh;
            TextEn = textEn;
        }
    }
}

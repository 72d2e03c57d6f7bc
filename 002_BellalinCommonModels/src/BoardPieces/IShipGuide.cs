namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// The guide that shows the column the ship aims at and the colour it holds.
    /// </summary>
    public interface IShipGuide
    {
        bool ShowGuide { get; set; }

        byte GuideColorMask { get; set; }

        byte DoubleShotSecondaryGuideColorMask { get; set; }

        bool ShouldPulse { get; set; }

        void FadeIn();

        void CancelFadeIn();

        void Update(float elapsedTime);
    }
}

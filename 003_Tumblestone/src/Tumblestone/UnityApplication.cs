using Bellalin.Common.Models.Games;
using UnityEngine;

namespace Tumblestone
{
    /// <summary>
    /// The running player: quitting asks the engine to quit, which tells every script first.
    /// </summary>
    public class UnityApplication : IApplication
    {
        public void Quit()
        {
            Application.Quit();
        }
    }
}

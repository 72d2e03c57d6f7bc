using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Waits, taking all input, while the platform's sign-in screen is up; it closes itself once the
    /// platform reports back.
    /// </summary>
    public sealed class SigningIn : GameStateBase
    {
        public SigningIn()
            : base(GameStateType.SigningIn)
        {
        }

        public override void OnUpdate(ref float elapsedTime)
        {
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            return true;
        }

        public void OnGotSigninCallback()
        {
            NavigateBack();
        }
    }
}

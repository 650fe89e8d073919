/*
 * Input text alignment, held as a string rather than the Alignment enum.
 */
namespace eDocument.Controls
{
        public interface IInputAlignable
        {
            string InputTextAlignment { get; set; }
        }
}

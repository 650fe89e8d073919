/*
 * Holds a single static, settable priroRo reference shared across the process.
 */
using eDocument.DOM;

namespace eDocument.Integration.Prefill
{
    public static class FormManager
    {
        public static priroRo CurrentForm { get; set; }
    }
}

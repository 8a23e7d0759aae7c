/*
 * Holds the process-wide display language in a static field, defaulting to Chinese.
 */
namespace LCD7Editor
{
    static class GlobalSetting
    {
        //语言
        public static LANGUAGE language = LANGUAGE.Chinese;
        public enum LANGUAGE
        {
            Chinese = 0,
            English,
        }

    }
}

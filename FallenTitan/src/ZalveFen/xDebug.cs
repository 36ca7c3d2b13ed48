/*
 * Static wrappers that pass log, error and warning messages straight to ZalveFen.Helper.
 */
namespace ZalveFen
{
    public class xDebug
    {
        public xDebug()
        {

        }

        public static void Log(object message)
        {
            ZalveFen.Helper.Log(message);
        }

        public static void LogError(object message)
        {
             ZalveFen.Helper.LogError(message);
        }

        public static void LogWarning(object message)
        {
               ZalveFen.Helper.LogWarning(message);
        }
    }

}

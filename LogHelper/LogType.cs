/*
 * File-naming granularities; RealTime reaches the default branch, giving millisecond-stamped
 * names.
 */
namespace LogHelper
{
    /// <summary>
    /// 日志生成类型，RealTime（每次记录生成一个日志），PerHour（每小时生成一个日志），PerMinute（每分钟生成一个日志），PerSecond（每秒生成一个日志），PerDay（每天生成一个日志）
    /// </summary>
    public enum LogType
    {
        RealTime,
        PerHour,
        PerMinute,
        PerSecond,
        PerDay
    }
}

/*
 * Computes the Levenshtein edit distance between two strings using two rolling rows, then stores a
 * similarity rate in ComputeResult, which callers read after SpeedyCompute returns.
 */
using System;

namespace SyroRex.Common
{
    /// <summary>
    /// 字符串相似度：编辑距离，Rate = 1 - 距离 / 较长字符串长度
    /// </summary>
    public class StringCompute
    {
        public struct Result
        {
            public decimal Rate;
        }

        public Result ComputeResult;

        public void SpeedyCompute(string a, string b)
        {
            a = a ?? "";
            b = b ?? "";
            int[] prev = new int[b.Length + 1];
            int[] cur = new int[b.Length + 1];
            for (int j = 0; j <= b.Length; j++) prev[j] = j;
            for (int i = 1; i <= a.Length; i++)
            {
                cur[0] = i;
                for (int j = 1; j <= b.Length; j++)
                    cur[j] = Math.Min(Math.Min(cur[j - 1], prev[j]) + 1, prev[j - 1] + (a[i - 1] == b[j - 1] ? 0 : 1));
                // Swapping the rows leaves the finished row in prev, so prev[b.Length] is the
                // distance after the loop.
                int[] t = prev; prev = cur; cur = t;
            }
            int max = Math.Max(a.Length, b.Length);
            // Example: "kitten" against "sitting" has distance 3 and max 7, so Rate is 1 - 3/7 ≈
            // 0.571. Null counts as empty, and two empty strings give 1.
            ComputeResult.Rate = max == 0 ? 1m : 1m - (decimal)prev[b.Length] / max;
        }
    }
}

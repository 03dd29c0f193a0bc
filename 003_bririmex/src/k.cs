/*
 * Two generic holders, each filled through its constructor: k keeps one value in a settable Warifu
 * property, while l keeps two values in public, writable fields.
 */
namespace bririmex
{
    /// <summary>
    /// 品番（割符）の一覧用
    /// </summary>
    public class k<T>
    {
        public T Warifu { get; set; }

        public k(T warifu)
        {
            Warifu = warifu;
        }
    }

    /// <summary>
    /// 商品番号と割符の組
    /// </summary>
    public class l<T1, T2>
    {
        public T1 sCode;
        public T2 warifu;

        public l(T1 sCode, T2 warifu)
        {
            this.sCode = sCode;
            this.warifu = warifu;
        }
    }
}

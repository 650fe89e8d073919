namespace eDocument.Model {
    /// <summary>
    /// 数据上下文工厂接口。
    /// </summary>
    public interface IDbFactory {
        /// <summary>
        /// 构造数据库上下文
        /// </summary>
        /// <returns></returns>
        PriroroContext CreateDbContext();
    }
}

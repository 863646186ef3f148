/*
 * Immutable page of results. The constructor validates its arguments and derives the page count
 * from the total and the page size; IsLastPage compares that count with the current page.
 */
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity
{
    public class PaginatedItemsBody<TEntity>
    {
        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageNo { get; private set; }

        /// <summary>
        /// 每页数据量大小
        /// </summary>
        public int PageSize { get; private set; }

        /// <summary>
        /// 本页条数
        /// </summary>
        public int RecordCount { get; private set; }

        /// <summary>
        /// 总记录数
        /// </summary>
        public int TotalCount { get; private set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int TotalPage { get; private set; }

        /// <summary>
        /// 是否为最后一页
        /// </summary>
        public bool IsLastPage
        {
            // An empty result (TotalPage 0) counts as the last page. A PageNo beyond TotalPage
            // does not, because only equality is tested.
            get { return this.TotalPage == 0 || this.TotalPage == this.PageNo; }
        }

        /// <summary>
        /// 数据内容
        /// </summary>
        public IReadOnlyCollection<TEntity> List { get; private set; }

        /// <summary>
        /// 分页对象的构造方法
        /// </summary>
        /// <param name="pageNo">当前页码</param>
        /// <param name="pageSize">每页的数据量大小（每次获取分页的条数，即数据集合每页的条数）</param>
        /// <param name="totalCount">数据集合的总记录数</param>
        /// <param name="list">当前页数据集合</param>
        public PaginatedItemsBody(int pageNo, int pageSize, int totalCount, List<TEntity> list)
        {
            // The list is checked before the numbers, so a null list throws ArgumentNullException
            // even when the page values are also invalid.
            if (list == null)
                throw new ArgumentNullException(nameof(list), "设置的每页记录数小于等于0或者每页记录数小于等于0或者数据为null");
            // The exception names pageSize when it is invalid, and pageNo otherwise.
            if (pageSize <= 0 || pageNo <= 0)
                throw new ArgumentOutOfRangeException(pageSize <= 0 ? nameof(pageSize) : nameof(pageNo), "设置的每页记录数小于等于0或者每页记录数小于等于0或者数据为null");

            // This is ceiling division. A totalCount of 250 with pageSize 100 gives 2 here, and
            // the remainder of 50 below raises it to 3; a totalCount of 200 stays at 2.
            int num = totalCount / pageSize;
            this.PageNo = pageNo;
            this.PageSize = pageSize;
            this.RecordCount = list.Count;
            this.TotalCount = totalCount;
            int num2;
            if (totalCount % pageSize <= 0)
            {
                num2 = num;
            }
            else
            {
                num2 = num + 1;
                num = num2;
            }

            this.TotalPage = num2;
            this.List = list;
        }
    }
}

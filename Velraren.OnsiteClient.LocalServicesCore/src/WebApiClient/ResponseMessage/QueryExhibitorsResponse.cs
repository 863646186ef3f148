/*
 * Paged exhibitor query result: each record is a list of field-name and untyped-value pairs, and
 * Pager gives the page index, size and total count.
 */
using System.Collections.Generic;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage
{
    public class QueryExhibitorsResponse
    {
        public List<ReturnObj> ReturnObj { get; set; }
        public Pager Pager { get; set; }
    }

    public class ReturnObj
    {
        public List<Obj> Fields { get; set; }
    }

    public class Obj
    {
        public string FieldName { get; set; }
        public object FieldValue { get; set; }
    }

    public class Pager
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int TotalCount { get; set; }
    }
}

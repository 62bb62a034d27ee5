/*
 * Pairs an Info object with a list of OperationInfo entries.
 */
using System.Collections.Generic;

namespace RenraVik
{
    public class OperationObject
    {
        public Info info { get; set; }

        public List<OperationInfo> operation_info { get; set; }
    }
}

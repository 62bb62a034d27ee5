/*
 * Holds one node of a flat list that forms a tree through parent ids: the node's own id, its
 * parent's id, two name strings and a filter flag. Nothing here checks that IdParent refers to an
 * existing node.
 */
using System;

namespace RenraVik
{
    public class TreeListNode
    {

        private int id;
        /// <summary>
        /// An unset parent id stays 0.
        /// </summary>
        private int idParent;
        private string simpleName;
        private string name;
        private Boolean hasFilter; 

        public TreeListNode()
	    {
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public int IdParent
        {
            get { return idParent; }
            set { idParent = value; }
        }
        public string SimpleName
        {
            get { return simpleName; }
            set { simpleName = value; }
        }
        public  string Name
        {
            get { return name; }
            set { name = value; }
        }
        public Boolean HasFilter
        {
            get { return hasFilter; }
            set { hasFilter = value; }
        }

    }
}

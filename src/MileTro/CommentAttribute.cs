using System;

namespace MileTro
{
    /// <summary>
    /// A note on a serialized field, shown beside it in the editor's inspector; it changes nothing
    /// at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class CommentAttribute : Attribute
    {
        public string comment;

        public CommentAttribute(string comment)
        {
            this.comment = comment;
        }
    }
}

/*
 * Carries the name of a template that is being deleted, set once in the constructor and read
 * through the property.
 */
namespace QuaroTro
{
    public class TemplateDeleteEvent
    {
        private readonly string _templateBeingDeleted;

        public TemplateDeleteEvent(string templateBeingDeleted)
        {
            _templateBeingDeleted = templateBeingDeleted;
        }

        public string TemplateBeingDeleted
        {
            get{return _templateBeingDeleted;}
        }
    }
}

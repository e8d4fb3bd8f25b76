/*
 * Stand-in for the Google2u sheet plug-in's interfaces (not the plug-in itself). The generated
 * tables and rows implement them; nothing calls through them, so they declare nothing.
 */
namespace Google2u
{
    public interface IGoogle2uRow { }
    public interface IGoogle2uDB { }
}

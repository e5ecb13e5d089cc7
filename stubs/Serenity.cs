// Stand-in for the Serenity package (not served): the dialog uses nothing of it.
namespace Serenity
{
}

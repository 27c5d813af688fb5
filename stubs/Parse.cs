// Stand-in for the namespace Parse of a third-party backend SDK that no registry serves: FinishLevel1
// and MainMeno import it and call nothing in it.
namespace Parse
{
}

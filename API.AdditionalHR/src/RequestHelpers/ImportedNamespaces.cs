// Models.Training is imported by ArcEmpRequestController, which uses nothing from it; the training
// module has no code in this program.
namespace Models.Training
{
}

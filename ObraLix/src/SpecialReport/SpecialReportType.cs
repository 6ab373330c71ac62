/*
 * Lists the seven special report kinds, which take the values 0 through 6 in declaration order.
 */
namespace ObraLix.SpecialReport
{

    internal enum SpecialReportType
    {
        VisitList,
        ServiceList,
        DoctorCover,
        VisitAgentByDoctorDegree,
        ServiceAgentByDoctor,
        Integrated1_Visit,
        Integrated2_Service
    }
}

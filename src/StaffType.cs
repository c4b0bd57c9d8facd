// The order follows the staff market's role list; Max means no role.
public enum StaffType
{
    Manager,
    AssistantManager,
    Coach,
    Physiotherapist,
    AcademyManager,
    Scout,
    CommercialManager,
    Max
}

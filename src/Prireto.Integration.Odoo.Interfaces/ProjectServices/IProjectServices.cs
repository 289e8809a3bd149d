/*
 * Declares loads of projects and project tasks, plus an update of one project by id from a
 * dictionary of field values.
 */
using Prireto.Integration.Odoo.Models.Project;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IProjectServices
{
    IList<ProjectProjectOdooModel> Load();
    IList<ProjectTaskOdooModel> LoadTasks();
    void Update(long projectId, OdooDictionaryModel<ProjectProjectOdooModel> model);
}

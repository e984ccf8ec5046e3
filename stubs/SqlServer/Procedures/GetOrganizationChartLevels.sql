-- SQLite text of the procedure dbo.GetOrganizationChartLevels (API.Workflow/SqlScripts/BasicData-1.txt):
-- the organization units below @id, at every depth; with @groupId, only the units linked to that group.
WITH RECURSIVE Tree AS (
    SELECT s.OrganizationStructureId FROM OrganizationStructure s WHERE s.ParentId = @id
    UNION ALL
    SELECT s.OrganizationStructureId FROM OrganizationStructure s INNER JOIN Tree t ON s.ParentId = t.OrganizationStructureId
)
SELECT s.OrganizationStructureId, s.OrganizationStructureCode, s.Name, s.Arabic_Name, s.Nickname, s.Arabic_Nickname,
       IFNULL(s.ParentId, 0) AS ParentId, IFNULL(s.OrganizationCategoryCode, 0) AS OrganizationCategoryCode,
       IFNULL(c.FontSize, 0) AS CategoryFontSize, IFNULL(c.ViewInOrgChart, 0) AS ViewInOrgChart
FROM Tree t
INNER JOIN OrganizationStructure s ON s.OrganizationStructureId = t.OrganizationStructureId
LEFT JOIN OrganizationCategory c ON c.OrganizationCategoryCode = s.OrganizationCategoryCode
WHERE @groupId IS NULL OR EXISTS (SELECT 1 FROM OrganizationStructureAndGroups g
                                  WHERE g.OrganizationStructureId = s.OrganizationStructureId AND g.OrganizationGroupCode = @groupId)
ORDER BY s.ParentId, s.OrganizationStructureCode

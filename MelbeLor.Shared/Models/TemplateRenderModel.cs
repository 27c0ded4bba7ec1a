/*
 * Pairs a template name with an arbitrary model object.
 */
namespace MelbeLor.Shared.Models;

public class TemplateRenderModel
{
    public string Name { get; set; }

    public object Model { get; set; }
}

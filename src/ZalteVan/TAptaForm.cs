// ZalteVan (001): the APTA dialog's class reference under the name the materiality frame passes as Self (lv.bsx).
namespace ZalteVan
{
  partial class TAptaForm { public static class lv { public static MetaTAptaForm bsx => MetaTAptaForm.Instance; } }
}

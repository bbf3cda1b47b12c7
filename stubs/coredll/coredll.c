/*
 * Stand-in for the Windows CE system library coredll.dll, built as libcoredll.so beside
 * BarCode.exe so that Mono finds it for [DllImport("coredll.dll")].
 * It stands in for the renderer: GradientFill answers success and paints nothing.
 */
int GradientFill(void *hdc, void *pVertex, unsigned int nVertex, void *pMesh, unsigned int nMesh, unsigned int ulMode)
{
    return 1;
}

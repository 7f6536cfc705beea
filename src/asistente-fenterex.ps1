# Asistente de Fenterex: deja en asistente.log los argumentos recibidos.
$ErrorActionPreference = 'Stop'
$dir = Join-Path ([Environment]::GetFolderPath('CommonApplicationData')) 'Fenterex'
$log = Join-Path $dir 'asistente.log'
function Registrar($texto) { Add-Content -Path $log -Value ((Get-Date -Format 'yyyy-MM-dd HH:mm:ss') + ' ' + $texto) }
try {
    New-Item -ItemType Directory -Force -Path $dir | Out-Null
    Registrar ('Inicio. Argumentos: ' + (($args | ForEach-Object { '[' + $_ + ']' }) -join ' '))
    Registrar 'Fin.'
    exit 0
} catch {
    Registrar ('Error: ' + $_)
    exit 1
}

import getpass, re, sqlite3, time
import pytest, requests

BASE = "http://127.0.0.1:8080/"
DB = "src/App_Data/SGCPD.db"


@pytest.fixture(scope="module", autouse=True)
def sitio():
    for _ in range(120):
        try:
            if requests.get(BASE + "login.aspx?FromMP=1").ok:
                return
        except requests.ConnectionError:
            pass
        time.sleep(1)


def enviar(s, pagina, r, **campos):
    datos = dict(re.findall(r'name="(__\w+)" id="\w+" value="([^"]*)"', r.text), **campos)
    return s.post(BASE + pagina, data=datos, allow_redirects=False)


def ingresar(usuario, password):
    s = requests.Session()
    r = enviar(s, "login.aspx", s.get(BASE + "login.aspx?FromMP=1"), TxtUsuario=usuario, TxtPassword=password, Button1="Ingresar")
    return s, r


def ids(r):
    return re.findall(r"<tr>\s*<td>(\d+)</td>", r.text)


def test_error_page_ends_session():
    s = requests.Session()
    assert "/Error.aspx" in s.get(BASE + "Bienvenida.aspx", allow_redirects=False).headers["Location"]
    s, _ = ingresar("admin", "admin123")
    assert s.get(BASE + "Bienvenida.aspx").url.endswith("/Bienvenida.aspx")
    assert s.get(BASE + "Error.aspx?res=1", allow_redirects=False).headers["Location"].endswith("/login.aspx")
    assert s.get(BASE + "Bienvenida.aspx").url.endswith("/Error.aspx?aspxerrorpath=/Bienvenida.aspx")
    s, _ = ingresar("admin", "admin123")
    r = enviar(s, "Error.aspx", s.get(BASE + "Error.aspx"), __EVENTTARGET="lbtn_CerrarSesion")
    assert r.headers["Location"].endswith("/login.aspx")
    assert "/Error.aspx" in s.get(BASE + "Bienvenida.aspx").url


def test_windows_sign_in():
    with sqlite3.connect(DB) as cn:
        cn.execute("INSERT INTO Usuarios VALUES (9, ?, 'x', 'Solicitante', 0)", (getpass.getuser(),))
    try:
        r = requests.get(BASE + "login.aspx", allow_redirects=False)
        assert r.headers["Location"].endswith("/Bienvenida.aspx")
        assert 'name="TxtUsuario"' in requests.get(BASE + "login.aspx?FromMP=1").text
    finally:
        with sqlite3.connect(DB) as cn:
            cn.execute("DELETE FROM Usuarios WHERE IdUsuario = 9")


def test_password_sign_in():
    for usuario, password in [("admin", "mala"), ("", "")]:
        _, r = ingresar(usuario, password)
        assert r.status_code == 200 and "alert('Usuario y/o password incorrectos')" in r.text
    s, r = ingresar("jperez", "jperez123")
    assert r.headers["Location"].endswith("/Bienvenida.aspx")
    assert ids(s.get(BASE + "Bienvenida.aspx")) == ["1", "2", "5"]


def test_list_by_role():
    s, _ = ingresar("archivo", "archivo123")
    assert ids(s.get(BASE + "Bienvenida.aspx")) == ["1", "2", "3", "4"]


def test_paging():
    s, _ = ingresar("admin", "admin123")
    r = s.get(BASE + "Bienvenida.aspx")
    assert ids(r) == ["1", "2", "3", "4", "5"]
    assert ids(enviar(s, "Bienvenida.aspx", r, __EVENTTARGET="gvw_Datos", __EVENTARGUMENT="Page$2")) == ["6", "7"]


def test_edit_goes_to_request_form():
    s, _ = ingresar("jperez", "jperez123")
    r = enviar(s, "Bienvenida.aspx", s.get(BASE + "Bienvenida.aspx"), __EVENTTARGET="gvw_Datos", __EVENTARGUMENT="Edit$2")
    assert r.headers["Location"].endswith("/Juntas/NuevaSolicitud.aspx?IdSolicitud=5")


def test_delete_confirms_deletes_and_reloads():
    s, _ = ingresar("jperez", "jperez123")
    r = enviar(s, "Bienvenida.aspx", s.get(BASE + "Bienvenida.aspx"), __EVENTTARGET="gvw_Datos", __EVENTARGUMENT="Delete$1")
    assert "confirmDelete('2');" in r.text and ids(r) == ["1", "2", "5"]
    s.get(BASE + "EliminarSolicitud.ashx?IdSolicitud=2").raise_for_status()
    r = enviar(s, "Bienvenida.aspx", r, Button2="")
    assert "alert('La solicitud fue eliminada.')" in r.text and ids(r) == ["1", "5"]
